/*
 * Lists every row of the Pago table in gvPago, lets an administrator open one payment, and offers
 * a way back. The first load opens a ConexionBD, fills a DataTable with SELECT * through a
 * SqlDataAdapter, binds it and closes the connection. A "Ver" row command turns the clicked row's
 * data key into an IdPago query-string value for ForPago.aspx.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class PagoAdmin : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarPagos(); // cargar tabla
            }
        }

        /// <summary>
        /// CerrarConexion sits in finally so the connection is closed even if Fill throws; the
        /// exception still propagates.
        /// </summary>
        private void CargarPagos()
        {
            try
            {
                conexion.AbrirConexion();
                string consulta = "SELECT * FROM Pago";
                using (SqlDataAdapter da = new SqlDataAdapter(consulta, conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvPago.DataSource = dt;
                    gvPago.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void gvPago_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Any other command name is ignored.
            if (e.CommandName == "Ver")
            {
                // RowIndex de la fila donde se hizo clic
                int index = Convert.ToInt32(e.CommandArgument);

                // Obtener el valor de la clave primaria asociada a esa fila
                string idPago = gvPago.DataKeys[index].Value.ToString();

                // Redirigir con el valor en la cadena de consulta
                Response.Redirect("ForPago.aspx?IdPago=" + idPago);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("AdministradorVis.aspx");
        }
    }
}
