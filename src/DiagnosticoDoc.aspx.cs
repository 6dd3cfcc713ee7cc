using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace TeltaLin
{
    public partial class DiagnosticoDoc : System.Web.UI.Page
    {
        /// <summary>
        /// The connection is opened and closed inside CargarDiagnosticos, not held open between
        /// requests.
        /// </summary>
        private Modelo.ConexionBD conexion = new Modelo.ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound only on the first request. On postbacks the GridView restores its
            // rows and DataKeys for RowCommand.
            if (!IsPostBack)
            {
                CargarDiagnosticos();
            }
        }

        private void CargarDiagnosticos()
        {
            try
            {
                conexion.AbrirConexion();

                // Consulta SQL para obtener los diagnósticos
                string query = "SELECT * FROM Diagnostico";

                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    adapter.Fill(dt);
                    gvDiagnostico.DataSource = dt;
                    gvDiagnostico.DataBind();
                }
            }
            finally
            {
                // This runs even when Fill throws. With no catch, the exception still propagates
                // after closing.
                conexion.CerrarConexion();
            }
        }

        protected void gvDiagnostico_RowCommand(object sender, System.Web.UI.WebControls.GridViewCommandEventArgs e)
        {
            // Any other CommandName falls through and does nothing.
            if (e.CommandName == "Ver")  // Este debe coincidir con el CommandName del botón
            {
                // Obtiene el índice de la fila seleccionada
                int rowIndex = Convert.ToInt32(e.CommandArgument);

                // Obtén el valor del DataKey correspondiente a la fila seleccionada
                string codigo = gvDiagnostico.DataKeys[rowIndex].Value.ToString();

                // Redirige a la página ForDiagnostico.aspx pasando el Codigo como parámetro
                Response.Redirect("ForDiagnostico.aspx?Id_Diagnostico=" + codigo);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
