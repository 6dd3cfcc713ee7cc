/*
 * Edits one Sesion_Terapeutica row at a time through text boxes bound to the session's columns,
 * using the SQL connection exposed by a ConexionBD instance. When the page is first requested with
 * Id_Sesion in the query string, CargarSesion copies the matching row into the boxes. From then
 * on, view state keeps the box values across postbacks. The Add, Update and Delete buttons each
 * validate the boxes, open the connection, run a single parameterized statement, show a colored
 * status in lblMensaje and close the connection in finally. Return redirects to SesionDoc.aspx
 * without touching the data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForSesion : System.Web.UI.Page
    {
        /// <summary>
        /// One ConexionBD per page instance, and so per request. Each handler pairs its
        /// AbrirConexion with CerrarConexion in a finally block.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipping the load on postbacks keeps user edits. Page_Load runs before the click
            // handlers, and reloading would put the stored values back into the boxes just before
            // they are saved.
            if (!IsPostBack && Request.QueryString["Id_Sesion"] != null)
            {
                CargarSesion();
            }
        }

        /// <summary>
        /// An unmatched Id_Sesion leaves the form blank without a message. Errors are not caught
        /// here: finally closes the connection and the exception continues to the page.
        /// </summary>
        private void CargarSesion()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Sesion_Terapeutica WHERE Id_Sesion = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string value is passed as a parameter, so its text never becomes
                    // part of the SQL statement.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Sesion"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // A single Read means only the first returned row is shown.
                    if (dr.Read())
                    {
                        txtIdSesion.Text = dr["Id_Sesion"].ToString();
                        txtIdPaciente.Text = dr["Id_Paciente"].ToString();
                        txtIdPsicologo.Text = dr["Id_Psicologo"].ToString();
                        // Drops the time of day and formats the date as yyyy-MM-dd. The same text
                        // is resent as @Fecha on update.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                        txtObservaciones.Text = dr["Observaciones"].ToString();
                    }
                    // Closes the reader explicitly before the finally block closes the underlying
                    // connection.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Adds a session from four boxes. txtIdSesion plays no part in an insert.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdPaciente.Text) || string.IsNullOrWhiteSpace(txtIdPsicologo.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) || string.IsNullOrWhiteSpace(txtObservaciones.Text))
            {
                // Whitespace-only values fail the check, but accepted values go to the database
                // untrimmed. Returning here avoids opening the connection at all.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"INSERT INTO Sesion_Terapeutica (Id_Paciente, Id_Psicologo, Fecha, Observaciones) 
                                 VALUES (@IdPaciente, @IdPsicologo, @Fecha, @Observaciones)";

                // Each value is bound as a string, and the server converts IDs and Fecha to the
                // column types. Unconvertible text throws a SqlException that ends up in the catch
                // below.
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdPsicologo", txtIdPsicologo.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    // No row count is checked, so success means only that no exception occurred.
                    // The newly generated Id_Sesion is not read back into txtIdSesion.
                    cmd.ExecuteNonQuery();
                }

                lblMensaje.Text = "✅ Sesión agregada con éxito.";
                lblMensaje.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // The exception's message is the only trace of the failure: it is not logged or
                // rethrown.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                // Runs whether the insert succeeded, failed validation after opening, or threw,
                // leaving the connection closed.
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Update validates all five boxes, the key included, since the key is what the WHERE
        /// clause matches.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdSesion.Text) || string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdPsicologo.Text) || string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtObservaciones.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"UPDATE Sesion_Terapeutica 
                                 SET Id_Paciente=@IdPaciente, Id_Psicologo=@IdPsicologo, Fecha=@Fecha, Observaciones=@Observaciones
                                 WHERE Id_Sesion=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdSesion.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdPsicologo", txtIdPsicologo.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    // The return value counts the changed rows. For example, txtIdSesion = 15 with
                    // no such session gives 0 and the orange-red warning rather than an exception.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Sesión actualizada." : "⚠️ No se encontró ninguna sesión con ese ID.";
                    lblMensaje.ForeColor = filas > 0 ? System.Drawing.Color.Green : System.Drawing.Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Removal depends only on txtIdSesion. The other boxes are untouched and keep showing the
        /// deleted session's data.
        /// </summary>
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdSesion.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de sesión válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Sesion_Terapeutica WHERE Id_Sesion = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdSesion.Text);
                    // A found session gives 1 and the green message, and an unknown key gives 0. A
                    // delete refused by the server throws and is reported by the catch.
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Sesión eliminada.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ninguna sesión con ese ID.";
                        lblMensaje.ForeColor = System.Drawing.Color.OrangeRed;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Ends the current response and navigates away, so anything typed but not saved is
            // discarded.
            Response.Redirect("SesionDoc.aspx");
        }
    }
}
