/*
 * Shows all Laboratorista rows in a grid and opens ForLaboratorista.aspx for the row whose Ver
 * command is clicked, passing IdLaboratorista in the query string. The grid is filled only on the
 * first request, and on postbacks its rows and DataKeys are restored from page state so the row
 * index from the command still maps to a key.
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
    public partial class LaboratoristaAdmin : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarLaboratoristas();
            }
        }
        /// <summary>
        /// Reads the whole table into a DataTable and binds it. A failure in Fill propagates, while
        /// the finally still closes the connection.
        /// </summary>
        private void CargarLaboratoristas()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Laboratorista";
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conexion.conectar))
                {
                    DataTable tabla = new DataTable();
                    adapter.Fill(tabla);

                    // Enlazar los datos al GridView
                    gvLaboratorista.DataSource = tabla;
                    gvLaboratorista.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// The index arrives as text in CommandArgument; e.g. "0" selects DataKeys[0], the first
        /// row's key. Commands other than Ver are ignored.
        /// </summary>
        protected void gvLaboratorista_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // Obtener el índice de la fila
                int index = Convert.ToInt32(e.CommandArgument);

                // Recuperar la clave del DataKeyNames
                string idLaboratorista = gvLaboratorista.DataKeys[index].Value.ToString();

                // Redireccionar a ForLaboratorista.aspx con el IdLaboratorista
                Response.Redirect($"ForLaboratorista.aspx?IdLaboratorista={idLaboratorista}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
