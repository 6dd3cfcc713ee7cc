/*
 * Lists the whole Expediente table in a grid. CargarExpedientes reloads it on first load and after
 * each page change, and the Ver command redirects to ForExpediente.aspx with the row's key.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using Modelo; // ✅ Usamos tu ConexionBD.cs

namespace TeltaLin
{
    public partial class ExpedienteDoc : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarExpedientes();
            }
        }

        private void CargarExpedientes()
        {
            try
            {
                conexion.AbrirConexion();
                // Fill reads every row each time, and the grid does any paging over this full
                // table.
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Expediente", conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    adapter.Fill(dt);
                    gvExpedientes.DataSource = dt;
                    gvExpedientes.DataBind();
                }
            }
            finally
            {
                // Runs even when the query throws; the exception still propagates.
                conexion.CerrarConexion();
            }
        }

        protected void gvExpedientes_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // Must be set before rebinding, since binding uses PageIndex to choose which rows are
            // shown.
            gvExpedientes.PageIndex = e.NewPageIndex;
            CargarExpedientes();
        }

        protected void gvExpedientes_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // CommandArgument is read as a row index into DataKeys, which covers only the rows
                // of the current page.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                string id = gvExpedientes.DataKeys[rowIndex].Value.ToString();
                Response.Redirect("ForExpediente.aspx?Id_Expediente=" + id);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
