/*
 * Validates doctor entry by counting Medico rows whose Correo equals the trimmed text box value. A
 * count above zero stores the address in Session["Correo"] and redirects to DoctorVis.aspx.
 * Otherwise an alert reports an empty input, no match or a database error. The connection is
 * opened per click and closed in a finally block.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class ValidarDoctor : System.Web.UI.Page
    {
        ConexionBD conexionBD = new ConexionBD();
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnEntrar_Click(object sender, EventArgs e)
        {
            string correo = txtCurp.Text.Trim();

            // Whitespace-only input becomes empty after Trim and stops here without touching the
            // database.
            if (string.IsNullOrEmpty(correo))
            {
                MostrarMensaje("Por favor ingrese un Correo.");
                return;
            }

            try
            {
                conexionBD.AbrirConexion();
                string query = "SELECT COUNT(*) FROM Medico WHERE Correo = @Correo";
                SqlCommand cmd = new SqlCommand(query, conexionBD.conectar);
                cmd.Parameters.AddWithValue("@Correo", correo);
                // Any positive count is accepted, so duplicate addresses in Medico still let the
                // user in.
                int count = (int)cmd.ExecuteScalar();

                if (count > 0)
                {
                    Session["Correo"] = correo;
                    // The redirect ends the request with ThreadAbortException, and the finally
                    // block still closes the connection.
                    Response.Redirect("DoctorVis.aspx"); // Redirigir al doctor.
                }
                else
                {
                    MostrarMensaje("Doctor no encontrado.");
                }
            }
            catch (Exception)
            {
                MostrarMensaje("Error al acceder a la base de datos.");
            }
            finally
            {
                conexionBD.CerrarConexion();
            }
        }
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Solo redirige sin ejecutar lógica de entrada
            Response.Redirect("Default.aspx");
        }

        private void MostrarMensaje(string mensaje)
        {
            // Callers pass only fixed messages, which go inside single quotes of an alert call.
            ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", $"alert('{mensaje}');", true);
        }
    }
}
