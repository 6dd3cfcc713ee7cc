/*
 * Shows every Medico row in a grid and, for a row's Ver command, redirects to ForMedico.aspx with
 * IdMedico in the query string. Binding only on the first request keeps postbacks from re-querying
 * the table, and the rows and DataKeys restored from page state let the clicked index resolve.
 */
using Modelo;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class MedicoAdmin : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarMedicos();
            }
        }
        /// <summary>
        /// Loads all Medico columns with SELECT *. The finally closes the connection whether or not
        /// Fill throws, and a thrown error is not caught here.
        /// </summary>
        private void CargarMedicos()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Medico";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvMedico.DataSource = tabla;
                    gvMedico.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// CommandArgument is the row index, e.g. "4" for the fifth row, which selects DataKeys[4].
        /// </summary>
        protected void gvMedico_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idMedico = gvMedico.DataKeys[index].Value.ToString();

                // Redireccionar a ForMedico.aspx con el IdMedico
                Response.Redirect($"ForMedico.aspx?IdMedico={idMedico}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
