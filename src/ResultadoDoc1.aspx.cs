/*
 * Loads the whole ResultadoLaboratorio table into a read-only grid on the first request and sends
 * the user to ForResultadoLaboratorio.aspx for the row they choose. The chosen row's data key
 * travels as the IdResultado query parameter, and the back button returns to DoctorVis.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class ResultadoDoc1 : System.Web.UI.Page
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
                // Every column of the table is fetched; the grid's column definitions decide what
                // is displayed.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM ResultadoLaboratorio", conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvResultados.DataSource = dt;
                    gvResultados.DataBind();
                }
            }
            finally
            {
                // The finally block releases the connection on both the normal and the exception
                // path.
                conexion.CerrarConexion();
            }
        }

        protected void gvResultados_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // The command argument is treated as the row index supplied by a button column.
                int index = Convert.ToInt32(e.CommandArgument);
                // The id is read from DataKeys rather than from a cell, so the grid must declare
                // DataKeyNames.
                string id = gvResultados.DataKeys[index].Value.ToString();
                // Redirige a ForResultadoLaboratorio.aspx?IdResultado=@id
                Response.Redirect("ForResultadoLaboratorio.aspx?IdResultado=" + id);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
