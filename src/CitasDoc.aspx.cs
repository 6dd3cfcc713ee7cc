/*
 * Binds every row of the Cita table to a grid on first load. A Ver command opens ForCitas.aspx
 * with the row's IdCita, and Regresar goes to DoctorVis.aspx. The connection used for the fill is
 * closed in a finally block, so a failing query does not leave it open.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class CitasDoc : System.Web.UI.Page
    {
        ConexionBD conexion = new ConexionBD();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarCitas();
            }
        }

        private void CargarCitas()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Cita", conexion.conectar))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    adapter.Fill(dt);
                    gvCitas.DataSource = dt;
                    gvCitas.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvCitas_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // CommandArgument carries the row index, which is used to read that row's key from
                // DataKeys, so the grid must define its key names.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                string idCita = gvCitas.DataKeys[rowIndex].Value.ToString();

                Response.Redirect($"ForCitas.aspx?IdCita={idCita}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
