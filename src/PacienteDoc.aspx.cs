/*
 * Lists every row of the Paciente table in gvPaciente and lets a doctor open one record or go
 * back. On first load it opens a ConexionBD, fills a DataTable through a SqlDataAdapter with
 * SELECT *, binds the table and closes the connection. A "Ver" row command turns the clicked row's
 * data key into an IdPaciente query-string value for ForPaciente.aspx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;
using System.Web;

namespace TeltaLin
{
    public partial class PacienteDoc : System.Web.UI.Page
    {
        // Reutilizable para abrir/cerrar conexión
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarPacientes();
            }
        }

        /// <summary>
        /// The finally block calls CerrarConexion even when Fill throws, so conexion is closed; the
        /// exception still reaches the page.
        /// </summary>
        private void CargarPacientes()
        {
            try
            {
                conexion.AbrirConexion();

                string consulta = "SELECT * FROM Paciente";
                using (SqlDataAdapter da = new SqlDataAdapter(consulta, conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvPaciente.DataSource = dt;
                    gvPaciente.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvPaciente_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Commands with any other name fall through and do nothing.
            if (e.CommandName == "Ver")
            {
                // RowIndex de la fila donde se hizo clic
                int index = Convert.ToInt32(e.CommandArgument);

                // Obtener el valor de la clave primaria asociada a esa fila
                string idPaciente = gvPaciente.DataKeys[index].Value.ToString();

                // Redirigir con el valor en la cadena de consulta
                Response.Redirect("ForPaciente.aspx?IdPaciente=" + idPaciente);
            }
        }
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
