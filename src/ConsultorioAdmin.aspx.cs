/*
 * Lists every row of the Consultorio table in a grid, loaded once on the first request. A "Ver"
 * row command opens ForConsultorio.aspx for that row's data key, and a back button returns to
 * AdministradorVis.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace TeltaLin
{
    public partial class ConsultorioAdmin : System.Web.UI.Page
    {
        /// <summary>
        /// One connection wrapper per page instance, opened and closed around each load.
        /// </summary>
        private Modelo.ConexionBD conexion = new Modelo.ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The table is queried only on the first request, not on postbacks such as row
            // commands.
            if (!IsPostBack)
            {
                CargarConsultorios();
            }
        }

        private void CargarConsultorios()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Consultorio";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    // If Fill throws, the finally block still closes the connection before the
                    // exception propagates.
                    adapter.Fill(dt);
                    gvConsultorio.DataSource = dt;
                    gvConsultorio.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvConsultorio_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // CommandArgument holds the row index, which picks the matching DataKeys entry; the
            // grid needs DataKeyNames set for this to work.
            if (e.CommandName == "Ver")  // Este debe coincidir con el CommandName del botón
            {
                // Obtiene el índice de la fila seleccionada
                int rowIndex = Convert.ToInt32(e.CommandArgument);

                // Obtén el valor del DataKey correspondiente a la fila seleccionada
                string codigo = gvConsultorio.DataKeys[rowIndex].Value.ToString();

                // Redirige a la página ForConsultorio.aspx pasando el Codigo como parámetro
                Response.Redirect("ForConsultorio.aspx?IdConsultorio=" + codigo);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
