/*
 * Lists every ResultadoLaboratorio row in a read-only grid, filled once on the first request, and
 * opens ForResultadoLaboratorio.aspx for a chosen row, passing its data key as IdResultado. The
 * back button leads to AdministradorVis.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class ResultadosLaboratorioAdmin : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarResultados();
            }
        }

        private void CargarResultados()
        {
            try
            {
                conexion.AbrirConexion();
                // This is the same whole-table query as the doctor's results page; only the grid
                // and the return page differ.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM ResultadoLaboratorio", conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvResultado.DataSource = dt;
                    gvResultado.DataBind();
                }
            }
            finally
            {
                // Closing happens in finally, so a failed Fill still releases the connection.
                conexion.CerrarConexion();
            }
        }

        protected void gvResultado_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // A button column sends the row index as CommandArgument, and it picks the entry
                // in DataKeys.
                int index = Convert.ToInt32(e.CommandArgument);
                string id = gvResultado.DataKeys[index].Value.ToString();
                // Redirect with one argument ends this response after sending the new location.
                Response.Redirect("ForResultadoLaboratorio.aspx?IdResultado=" + id);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
