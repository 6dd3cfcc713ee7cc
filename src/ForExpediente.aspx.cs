/*
 * Edits one row of the Expediente table. On the first GET, an Id_Expediente query-string value
 * makes Page_Load load that row into four text boxes. The button handlers then validate, open the
 * shared conexion, run one parameterized statement, and report in lblMensaje, and each closes the
 * connection in finally. After a successful insert or delete, LimpiarCampos empties the boxes, but
 * an update leaves them filled for further edits. Regresar redirects to ExpedienteDoc.aspx.
 */
using System;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForExpediente : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by the loader and the three button handlers, each of which opens it before its
        /// command and closes it in finally.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on the first GET. Page_Load runs before click handlers, so loading on
            // postback would replace the user's edits with stored values.
            if (!IsPostBack && Request.QueryString["Id_Expediente"] != null)
            {
                CargarExpediente();
            }
        }

        /// <summary>
        /// Errors are not caught here and leave Page_Load once the finally closes the connection.
        /// No matching row leaves the boxes as they were.
        /// </summary>
        private void CargarExpediente()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Expediente WHERE Id_Expediente = @Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Expediente"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtIdExpediente.Text = dr["Id_Expediente"].ToString();
                        txtHistorialClinico.Text = dr["Historial_Clinico"].ToString();
                        txtIdPaciente.Text = dr["Id_Paciente"].ToString();
                        txtIdMedico.Text = dr["Id_Medico"].ToString();
                    }
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // The three data boxes must hold non-whitespace text. The id box is not read, because
            // the INSERT lists no Id_Expediente column.
            if (string.IsNullOrWhiteSpace(txtHistorialClinico.Text) ||
                string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("INSERT INTO Expediente (Historial_Clinico, Id_Paciente, Id_Medico) VALUES (@HistorialClinico, @IdPaciente, @IdMedico)", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@HistorialClinico", txtHistorialClinico.Text);
                    // Id_Paciente and Id_Medico are sent as typed text with no check that they
                    // exist. A database rejection surfaces as an exception in the catch.
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.ExecuteNonQuery();
                    lblMensaje.Text = "✅ Expediente agregado con éxito.";
                    lblMensaje.ForeColor = System.Drawing.Color.Green;
                    // Emptying the boxes after a successful insert means a repeated Agregar click
                    // fails the empty-field guard instead of inserting the same record again. It
                    // runs only if ExecuteNonQuery did not throw.
                    LimpiarCampos();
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

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // Update also requires the id, because it picks the row in the WHERE clause.
            if (string.IsNullOrWhiteSpace(txtIdExpediente.Text) ||
                string.IsNullOrWhiteSpace(txtHistorialClinico.Text) ||
                string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("UPDATE Expediente SET Historial_Clinico=@HistorialClinico, Id_Paciente=@IdPaciente, Id_Medico=@IdMedico WHERE Id_Expediente=@Id", conexion.conectar))
                {
                    // The id is read from the box, so an id edited by the user targets that row,
                    // not the one loaded from the query string.
                    cmd.Parameters.AddWithValue("@Id", txtIdExpediente.Text);
                    cmd.Parameters.AddWithValue("@HistorialClinico", txtHistorialClinico.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    // Zero changed rows shows the orange not-found message. The boxes are not
                    // cleared after an update in either case.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Expediente actualizado." : "⚠️ No se encontró ningún expediente con ese ID.";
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

        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            // Delete checks only the id box.
            if (string.IsNullOrWhiteSpace(txtIdExpediente.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de expediente válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Expediente WHERE Id_Expediente=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdExpediente.Text);
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Expediente eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                        // Only a delete that removed a row clears the form. The emptied id box
                        // then stops a second Borrar click at the guard above.
                        LimpiarCampos();
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún expediente con ese ID.";
                        lblMensaje.ForeColor = System.Drawing.Color.OrangeRed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception message is shown as is. The boxes are left as they were, so the
                // user can correct them and retry.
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
            // Ends the response and redirects to ExpedienteDoc.aspx without saving the form.
            Response.Redirect("ExpedienteDoc.aspx");
        }

        /// <summary>
        /// Resets all four boxes to empty strings and leaves lblMensaje alone, so the success
        /// message stays visible. It is called only after a successful insert or delete.
        /// </summary>
        private void LimpiarCampos()
        {
            txtIdExpediente.Text = "";
            txtHistorialClinico.Text = "";
            txtIdPaciente.Text = "";
            txtIdMedico.Text = "";
        }
    }
}
