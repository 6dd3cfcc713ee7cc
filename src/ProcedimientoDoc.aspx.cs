/*
 * Lists every row of the Procedimiento table in a read-only grid, loaded once on the first
 * request. Choosing "Ver" on a row redirects to ForProcedimiento.aspx with that row's key in the
 * query string, and the back button goes to DoctorVis.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class ProcedimientoDoc : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarProcedimientos();
            }
        }

        private void CargarProcedimientos()
        {
            try
            {
                conexion.AbrirConexion();
                // All columns of the table are fetched; what appears depends on the grid's column
                // setup.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM Procedimiento", conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvProcedimientos.DataSource = dt;
                    gvProcedimientos.DataBind();
                }
            }
            finally
            {
                // CerrarConexion runs in finally, so it still runs when Fill or DataBind throws.
                conexion.CerrarConexion();
            }
        }

        protected void gvProcedimientos_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // The argument is taken as the row index that a button column passes with its
                // command.
                int index = Convert.ToInt32(e.CommandArgument);
                string id = gvProcedimientos.DataKeys[index].Value.ToString();
                // The single-argument Redirect ends the current response, so nothing after it in
                // this handler runs.
                Response.Redirect("ForProcedimiento.aspx?Id_Procedimiento=" + id);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
