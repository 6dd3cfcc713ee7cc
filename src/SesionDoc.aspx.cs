/*
 * Shows every row of Sesion_Terapeutica in a grid on the first load. A row's Ver command redirects
 * to ForSesion.aspx with that row's key as Id_Sesion, and the return button goes to
 * DoctorVis.aspx. The ConexionBD field supplies the connection, which is opened before the fill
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
    public partial class SesionDoc : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarSesiones();
            }
        }

        /// <summary>
        /// Opens the connection, fills a DataTable with all columns and binds it; the finally
        /// closes the connection even when Fill or DataBind throws.
        /// </summary>
        private void CargarSesiones()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Sesion_Terapeutica";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvSesiones.DataSource = tabla;
                    gvSesiones.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }


        protected void gvSesiones_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // For a Ver command, CommandArgument holds the row index. The index picks the DataKeys
            // entry, and that entry's first key value goes into the query string.
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idSesion = gvSesiones.DataKeys[index].Value.ToString();

                // Redireccionar a ForSesion.aspx con el Id_Sesion
                Response.Redirect($"ForSesion.aspx?Id_Sesion={idSesion}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Leaves without any database work.
            Response.Redirect("DoctorVis.aspx");
        }
    }



}
