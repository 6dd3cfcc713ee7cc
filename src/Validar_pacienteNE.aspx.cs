/*
 * Validates patient entry by counting Paciente rows whose CURP equals the trimmed text box value.
 * A match stores the value in Session["curpPaciente"] and redirects to CalendarioCitas.aspx.
 * Failures show a JavaScript alert: empty input, no match, or any exception during the query.
 * Separate buttons lead to account creation and back to Default.aspx.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Validar_pacienteNE : System.Web.UI.Page
    {
        ConexionBD conexionBD = new ConexionBD();
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Goes to the new-account page without validating anything.
        /// </summary>
        protected void btnCrearCuenta_Click(object sender, EventArgs e)
        {
            Response.Redirect("Paciente_Nuevo_Usuario.aspx");
        }
        protected void btnEntrar_Click(object sender, EventArgs e)
        {
            string curp = txtCurp.Text.Trim();

            // Trim turns whitespace-only input into an empty string, so the query never runs for
            // it.
            if (string.IsNullOrEmpty(curp))
            {
                MostrarMensaje("Por favor ingrese un CURP.");
                return;
            }

            try
            {
                conexionBD.AbrirConexion();
                string query = "SELECT COUNT(*) FROM Paciente WHERE CURP = @CURP";
                SqlCommand cmd = new SqlCommand(query, conexionBD.conectar);
                cmd.Parameters.AddWithValue("@CURP", curp);
                // The COUNT(*) result is an int; one or more matching rows counts as found.
                int count = (int)cmd.ExecuteScalar();

                if (count > 0)
                {
                    Session["curpPaciente"] = curp;
                    // The redirect ends the request by raising ThreadAbortException, but the
                    // finally still closes the connection.
                    Response.Redirect("CalendarioCitas.aspx"); // Redirigir a la página del paciente.
                }
                else
                {
                    MostrarMensaje("Paciente no encontrado.");
                }
            }
            catch (Exception)
            {
                // Any failure while opening or querying lands here and produces one generic
                // message.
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
            // All callers pass fixed text, which is embedded between single quotes of an alert
            // call registered under the key "alerta".
            ScriptManager.RegisterStartupScript(this, this.GetType(), "alerta", $"alert('{mensaje}');", true);
        }
    }
}
