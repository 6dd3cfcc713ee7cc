/*
 * Lists every Antecedentes row in a grid on first load, then sends the user either to
 * ForAntecedente.aspx with the chosen row's key or back to DoctorVis.aspx. The connection opened
 * for the fill is closed in a finally block even if the query throws.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class AntecedentesDoc : System.Web.UI.Page
    {
        ConexionBD conexion = new ConexionBD();
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarAntecedentes();
            }
        }

        private void CargarAntecedentes()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM Antecedentes", conexion.conectar))
                {
                    System.Data.DataTable dt = new System.Data.DataTable();
                    adapter.Fill(dt);
                    gvAntecedentes.DataSource = dt;
                    gvAntecedentes.DataBind();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }



        protected void gvAntecedentes_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            if (e.CommandName == "Ver")
            {
                // For a Ver command, the argument is the clicked row's index, which is used to
                // look up that row's data key, so the grid needs its key names set.
                int rowIndex = Convert.ToInt32(e.CommandArgument);
                string idAntecedente = gvAntecedentes.DataKeys[rowIndex].Value.ToString();

                Response.Redirect($"ForAntecedente.aspx?Id_Antecedente={idAntecedente}");
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("DoctorVis.aspx");
        }
    }
}
