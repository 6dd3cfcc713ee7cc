/*
 * Shows every row of the Tratamiento table in a grid on the first load. A row's Ver command sends
 * the user to ForTratamiento.aspx with that row's key as IdTratamiento, and the return button goes
 * to DoctorVis.aspx. The page's ConexionBD instance is opened for the fill and closed in a finally
 * block.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class TratamientoDoc1 : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarTratamientos();
            }

        }
        /// <summary>
        /// Opens the connection, fills a DataTable with all columns and binds it to the grid; the
        /// finally closes the connection even if the fill or bind throws.
        /// </summary>
        private void CargarTratamientos()
        {
            try
            {
                conexion.AbrirConexion();

                string query = "SELECT * FROM Tratamiento";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvTratamientos.DataSource = tabla;
                    gvTratamientos.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvTratamientos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Only the Ver command acts; CommandArgument is parsed as the row index that selects
            // the DataKeys entry, so DataKeyNames must be set on the grid.
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idTratamiento = gvTratamientos.DataKeys[index].Value.ToString();

                // Redireccionar a ForTratamiento.aspx con el IdTratamiento
                Response.Redirect($"ForTratamiento.aspx?IdTratamiento={idTratamiento}");
            }
        }
        /// <summary>
        /// Plain navigation back to DoctorVis.aspx; nothing is saved.
        /// </summary>
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }

}
