/*
 * Registers a new patient directly in the Paciente table, then moves on to appointment booking.
 * The add handler checks five required fields and then the birth date, reporting problems with a
 * browser alert written into the response. If both checks pass, it runs a parameterized INSERT
 * through ConexionBD, stores the CURP in Session["curpPaciente"] and redirects to
 * CalendarioCitas.aspx. SQL errors and other errors become alerts, and the connection is closed in
 * finally.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Paciente_Nuevo_Usuario : System.Web.UI.Page
    {
        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // ✅ VALIDACIÓN BÁSICA — evitar campos vacíos en el servidor
            string errores = "";

            // Each message ends with "\\n", which reaches the page as a backslash and "n" inside
            // the JavaScript string, so the alert shows one error per line; a blank Nombre and a
            // blank CURP give two lines.
            if (string.IsNullOrWhiteSpace(txtNombre.Text))
                errores += "- El campo *Nombre* es obligatorio.\\n";

            if (string.IsNullOrWhiteSpace(txtApellidoP.Text))
                errores += "- El campo *Apellido paterno* es obligatorio.\\n";

            if (string.IsNullOrWhiteSpace(txtFechaNacimiento.Text))
                errores += "- El campo *Fecha de nacimiento* es obligatorio.\\n";

            // The drop-down counts as missing when the selected item's value is blank, such as an
            // item whose value is empty.
            if (string.IsNullOrWhiteSpace(ddlSexo.SelectedValue))
                errores += "- El campo *Sexo* es obligatorio.\\n";

            if (string.IsNullOrWhiteSpace(txtCURP.Text))
                errores += "- El campo *CURP* es obligatorio.\\n";

            // Si hay errores, mostrar alerta y detener el proceso
            if (!string.IsNullOrEmpty(errores))
            {
                Response.Write("<script>alert('Por favor corrige los siguientes errores:\\n" + errores + "');</script>");
                return; // <- evita seguir ejecutando el INSERT
            }

            // Validar fecha
            if (!DateTime.TryParse(txtFechaNacimiento.Text, out DateTime fechaNac))
            {
                Response.Write("<script>alert('El formato de la fecha de nacimiento no es válido. Usa formato dd/mm/aaaa.');</script>");
                return; // <- igual aquí
            }

            // Si todo está correcto, continúa el INSERT
            ConexionBD conn = new ConexionBD();

            try
            {
                conn.AbrirConexion();

                // The column list and the VALUES list must stay in the same order. Every value is
                // bound as a parameter rather than joined into the SQL text.
                string query = @"INSERT INTO Paciente
                                (Nombre, ApellidoPaterno, ApellidoMaterno, FechaNacimiento, Sexo, Telefono, CURP, Correo, EspecialidadDeseada)
                                VALUES
                                (@Nombre, @ApellidoPaterno, @ApellidoMaterno, @FechaNacimiento, @Sexo, @Telefono, @CURP, @Correo, @EspecialidadDeseada)";

                using (SqlCommand cmd = new SqlCommand(query, conn.conectar))
                {
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text.Trim());
                    cmd.Parameters.AddWithValue("@ApellidoPaterno", txtApellidoP.Text.Trim());
                    // The optional fields (ApellidoMaterno, Telefono, Correo, EspecialidadDeseada)
                    // become DBNull when blank, so the column stores NULL instead of an empty
                    // string. The cast to object lets both branches of the conditional share one
                    // type.
                    cmd.Parameters.AddWithValue("@ApellidoMaterno",
                        string.IsNullOrWhiteSpace(txtApellidoM.Text) ? (object)DBNull.Value : txtApellidoM.Text.Trim());
                    // The parsed DateTime is sent rather than the box's text, so the database
                    // receives a date value.
                    cmd.Parameters.AddWithValue("@FechaNacimiento", fechaNac);
                    cmd.Parameters.AddWithValue("@Sexo", ddlSexo.SelectedValue);
                    cmd.Parameters.AddWithValue("@Telefono",
                        string.IsNullOrWhiteSpace(txtTelefono.Text) ? (object)DBNull.Value : txtTelefono.Text.Trim());
                    cmd.Parameters.AddWithValue("@CURP", txtCURP.Text.Trim());
                    cmd.Parameters.AddWithValue("@Correo",
                        string.IsNullOrWhiteSpace(txtCorreo.Text) ? (object)DBNull.Value : txtCorreo.Text.Trim());
                    cmd.Parameters.AddWithValue("@EspecialidadDeseada",
                        string.IsNullOrWhiteSpace(txtEspecialidad.Text) ? (object)DBNull.Value : txtEspecialidad.Text.Trim());

                    // ExecuteNonQuery returns the number of rows affected; this single-row INSERT
                    // gives 1 when it succeeds.
                    int filas = cmd.ExecuteNonQuery();

                    if (filas > 0)
                    {
                        // Storing the CURP in session before redirecting makes it available to
                        // later requests in the same session, such as CalendarioCitas.aspx.
                        Session["curpPaciente"] = txtCURP.Text.Trim();
                        Response.Redirect("CalendarioCitas.aspx");
                    }
                    else
                    {
                        Response.Write("<script>alert('No se pudo crear el paciente');</script>");
                    }
                }
            }
            catch (SqlException ex)
            {
                // 2627 is SQL Server's error number for a duplicate key under a PRIMARY KEY or
                // UNIQUE constraint; the alert names CURP as the duplicate.
                if (ex.Number == 2627)
                {
                    Response.Write("<script>alert('El CURP ya existe en la base de datos.');</script>");
                }
                else
                {
                    // JavaScriptStringEncode escapes quotes and line breaks in the message so it
                    // stays inside the alert's string literal.
                    Response.Write("<script>alert('Error SQL: " + HttpUtility.JavaScriptStringEncode(ex.Message) + "');</script>");
                }
            }
            catch (Exception ex)
            {
                Response.Write("<script>alert('Error: " + HttpUtility.JavaScriptStringEncode(ex.Message) + "');</script>");
            }
            finally
            {
                conn.CerrarConexion();
            }
        }

        /// <summary>
        /// Clears every text box and resets the sex list to its first item.
        /// </summary>
        private void LimpiarCampos()
        {
            txtNombre.Text = "";
            txtApellidoP.Text = "";
            txtApellidoM.Text = "";
            txtFechaNacimiento.Text = "";
            ddlSexo.SelectedIndex = 0;
            txtTelefono.Text = "";
            txtCURP.Text = "";
            txtCorreo.Text = "";
            txtEspecialidad.Text = "";
        }
    }
}
