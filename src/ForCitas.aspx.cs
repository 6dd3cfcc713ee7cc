/*
 * Edits one Cita row. When opened with IdCita in the query string, CargarCita fills the boxes from
 * that row, and the add, update and delete handlers write the boxes back with parameterized SQL.
 * Each handler opens the shared ConexionBD in try and closes it in finally. ValidarCampos guards
 * add and update and writes its own warning to lblMensaje, and LimpiarCampos empties the boxes
 * after each successful change. The chosen ddlServicios text is appended to Motivo as a " -
 * Servicio: " suffix, which update strips before appending again.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Modelo;





namespace TeltaLin
{
    public partial class ForCitas : System.Web.UI.Page
    {
        /// <summary>
        /// Opened and closed around each handler's query.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps posted-back edits from being overwritten by
            // the stored row.
            if (!IsPostBack && Request.QueryString["IdCita"] != null)
            {
                CargarCita();
            }
        }

        private void CargarCita()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Cita WHERE IdCita = @IdCita";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string text is bound as is. A value SQL Server can't convert is
                    // caught below and shown in lblMensaje.
                    cmd.Parameters.AddWithValue("@IdCita", Request.QueryString["IdCita"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtIdCita.Text = dr["IdCita"].ToString();
                        // yyyy-MM-dd does not depend on the server's culture, and it is the text
                        // later sent back as @Fecha.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                        txtHora.Text = dr["Hora"].ToString();
                        // Motivo arrives with any stored " - Servicio: " suffix, which
                        // btnActualizar_Click strips before adding the current one.
                        txtMotivo.Text = dr["Motivo"].ToString();
                        txtIdPaciente.Text = dr["IdPaciente"].ToString();
                        txtIdMedico.Text = dr["IdMedico"].ToString();
                        txtIdConsultorio.Text = dr["IdConsultorio"].ToString();
                    }
                    dr.Close();
                }



            }
            catch (Exception ex)
            {
                lblMensaje.Text = "Error al cargar la cita: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // ValidarCampos has already written the warning.
            if (!ValidarCampos()) return;

            try
            {
                conexion.AbrirConexion();
                // IdCita isn't in the column list, so txtIdCita plays no part in an insert.
                string query = "INSERT INTO Cita (Fecha, Hora, Motivo, IdMedico, IdPaciente, IdConsultorio) " +
                               "VALUES (@Fecha, @Hora, @Motivo, @IdMedico, @IdPaciente, @IdConsultorio)";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // 🔹 Se concatena el motivo con el servicio seleccionado
                    string servicioSeleccionado = ddlServicios.SelectedItem.Text;
                    // For example, "Dolor" with "Consulta" selected stores "Dolor - Servicio:
                    // Consulta". An empty list leaves SelectedItem null, and the resulting
                    // exception is caught below.
                    string motivoFinal = txtMotivo.Text + " - Servicio: " + servicioSeleccionado;

                    // All values are sent as strings. SQL Server converts the dates, times and
                    // ids, and a failed conversion is caught below.
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@Hora", txtHora.Text);
                    cmd.Parameters.AddWithValue("@Motivo", motivoFinal);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdConsultorio", txtIdConsultorio.Text);

                    cmd.ExecuteNonQuery();

                    lblMensaje.Text = "✅ ¡Cita agregada con éxito!";
                    lblMensaje.ForeColor = System.Drawing.Color.Green;
                    // The form is cleared only after success, so a failed insert leaves it in
                    // place for correction.
                    LimpiarCampos();
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error al agregar la cita: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // ValidarCampos runs first and may write its own warning, which this message replaces.
            // It doesn't check txtIdCita, hence the extra test.
            if (!ValidarCampos() || string.IsNullOrWhiteSpace(txtIdCita.Text))
            {
                lblMensaje.Text = "⚠️ Complete todos los campos y seleccione una cita válida antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Cita SET Fecha=@Fecha, Hora=@Hora, Motivo=@Motivo, IdMedico=@IdMedico, " +
                               "IdPaciente=@IdPaciente, IdConsultorio=@IdConsultorio " +
                               "WHERE IdCita=@IdCita";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // 🔹 Se concatena el motivo, sin el servicio que ya traiga, con el servicio seleccionado
                    string servicioSeleccionado = ddlServicios.SelectedItem.Text;
                    // Cuts at the first suffix so updates don't stack them. "Dolor - Servicio:
                    // Consulta" with "Ultrasonido" selected gives corte 5 and stores "Dolor -
                    // Servicio: Ultrasonido"; with corte -1 the whole text is kept.
                    int corte = txtMotivo.Text.IndexOf(" - Servicio: ");
                    string motivoFinal = (corte >= 0 ? txtMotivo.Text.Substring(0, corte) : txtMotivo.Text) + " - Servicio: " + servicioSeleccionado;

                    cmd.Parameters.AddWithValue("@IdCita", txtIdCita.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@Hora", txtHora.Text);
                    cmd.Parameters.AddWithValue("@Motivo", motivoFinal);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdConsultorio", txtIdConsultorio.Text);

                    // A count of 0 means no Cita has that IdCita, and the form is kept so the id
                    // can be corrected.
                    int filasAfectadas = cmd.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "✅ Cita actualizada correctamente.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                        LimpiarCampos();
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró una cita con ese ID.";
                        lblMensaje.ForeColor = System.Drawing.Color.OrangeRed;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error al actualizar la cita: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            // Delete needs only the id, so ValidarCampos isn't called and the other boxes may be
            // empty.
            if (string.IsNullOrWhiteSpace(txtIdCita.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de cita válido para eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Cita WHERE IdCita=@IdCita";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@IdCita", txtIdCita.Text);

                    int filasAfectadas = cmd.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑️ Cita eliminada con éxito.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                        // Clearing drops the deleted id, so a second Borrar hits the empty-id
                        // check instead of the database.
                        LimpiarCampos();
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró una cita con ese ID.";
                        lblMensaje.ForeColor = System.Drawing.Color.OrangeRed;
                    }
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error al eliminar la cita: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Leaves without saving the boxes.
            Response.Redirect("CitasDoc.aspx");
        }

        /// <summary>
        /// Returns false and sets a red warning when any of the six data boxes is blank or
        /// whitespace. txtIdCita isn't one of them.
        /// </summary>
        private bool ValidarCampos()
        {
            if (string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtHora.Text) ||
                string.IsNullOrWhiteSpace(txtMotivo.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text) ||
                string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdConsultorio.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de continuar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Empties all seven text boxes, txtIdCita included, so the form no longer points at the
        /// old record. ddlServicios and lblMensaje keep their state.
        /// </summary>
        private void LimpiarCampos()
        {
            txtIdCita.Text = "";
            txtFecha.Text = "";
            txtHora.Text = "";
            txtMotivo.Text = "";
            txtIdMedico.Text = "";
            txtIdPaciente.Text = "";
            txtIdConsultorio.Text = "";
        }
    }
}
