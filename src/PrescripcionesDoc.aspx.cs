/*
 * Shows every row of the Prescripciones table in a read-only grid and sends the user to a detail
 * page for the row they pick. CargarPrescripciones fills the grid once, on the first request. A
 * "Ver" command reads that row's data key and passes it in the query string of
 * ForPrescripciones.aspx. The back button returns to DoctorVis.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class PrescripcionesDoc : System.Web.UI.Page
    {
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarPrescripciones();
            }
        }

        private void CargarPrescripciones()
        {
            try
            {
                conexion.AbrirConexion();
                // SELECT * binds every column, so the grid's columns decide what is shown.
                using (SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM Prescripciones", conexion.conectar))
                {
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    gvPrescripciones.DataSource = dt;
                    gvPrescripciones.DataBind();
                }
            }
            finally
            {
                // Closing inside finally releases the connection even when the query or the bind
                // throws.
                conexion.CerrarConexion();
            }
        }

        protected void gvPrescripciones_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // CommandArgument is read as a row index, the value a button column supplies. The
                // index is relative to the rows currently rendered.
                int index = Convert.ToInt32(e.CommandArgument);
                // DataKeys[index].Value is the first DataKeyNames field of that row, so the grid
                // must declare a key for this lookup to work.
                string id = gvPrescripciones.DataKeys[index].Value.ToString();
                // Redirige a ForPrescripciones.aspx?Id_Prescripcion=@id
                Response.Redirect("ForPrescripciones.aspx?Id_Prescripcion=" + id);
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
