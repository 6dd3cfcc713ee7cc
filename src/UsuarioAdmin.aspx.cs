/*
 * Shows every row of the Usuario table in a grid on the first load. A row's Ver command redirects
 * to ForUsuario.aspx with that row's key as IdUsuario, and the return button leads to
 * AdministradorVis.aspx. A ConexionBD field provides the connection that is opened for the fill
 * and closed in a finally block.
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
    public partial class UsuarioAdmin : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarUsuarios();
            }
        }
        /// <summary>
        /// Opens the connection, fills a DataTable with all columns and binds it; the finally
        /// closes the connection even if Fill or DataBind throws.
        /// </summary>
        private void CargarUsuarios()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Usuario";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvUsuario.DataSource = tabla;
                    gvUsuario.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvUsuario_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // CommandArgument is the row index for the Ver command. It indexes DataKeys, whose
            // first key value is passed on in the query string.
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idUsuario = gvUsuario.DataKeys[index].Value.ToString();

                // Redireccionar a ForUsuario.aspx con el IdUsuario
                Response.Redirect($"ForUsuario.aspx?IdUsuario={idUsuario}");
            }
        }

        /// <summary>
        /// Navigation only; no data is changed.
        /// </summary>
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
