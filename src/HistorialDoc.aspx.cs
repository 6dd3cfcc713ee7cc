/*
 * Lists every HistorialMedico row in a grid on the first request and, when a row's Ver command
 * fires, sends the browser to ForHistorial.aspx with that row's key in the query string. Binding
 * happens only outside postbacks, so on a postback the rows and DataKeys come from page state and
 * the clicked index still resolves.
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
    public partial class HistorialDoc : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarHistoriales();
            }
        }

        /// <summary>
        /// SELECT * hands the grid every column. The finally closes the connection even when Fill
        /// throws, and such an error is not caught.
        /// </summary>
        private void CargarHistoriales()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM HistorialMedico";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvHistoriales.DataSource = tabla;
                    gvHistoriales.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// CommandArgument carries the clicked row's index, e.g. "2" for the third row, which picks
        /// DataKeys[2]; other command names do nothing.
        /// </summary>
        protected void gvHistoriales_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idHistorial = gvHistoriales.DataKeys[index].Value.ToString();

                // Redireccionar a ForHistorial.aspx con el IdHistorial
                Response.Redirect($"ForHistorial.aspx?IdHistorial={idHistorial}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
