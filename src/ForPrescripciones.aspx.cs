/*
 * Edits one Prescripciones row. On the first GET that carries an Id_Prescripcion query value, it
 * fills nine text boxes, formatting the three date columns as yyyy-MM-dd. The buttons run a
 * parameterized INSERT, UPDATE or DELETE built from the boxes' text. Each database path opens the
 * shared conexion before building its SqlCommand on conexion.conectar and closes it in a finally
 * block. Adding requires all eight data fields, while updating and deleting require only the ID
 * box. Results appear in lblMensaje: green for success, OrangeRed when no row matched, red for
 * errors or missing input.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Drawing;

namespace TeltaLin
{
    public partial class ForPrescripciones : System.Web.UI.Page
    {
        /// <summary>
        /// Lives for one request with the page object; every handler opens and closes it around its
        /// own command.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // The query key is Id_Prescripcion, with the underscore, matching the column name.
            // Loading only when not a postback keeps the click handlers from reading freshly
            // reloaded values instead of the user's edits.
            if (!IsPostBack && Request.QueryString["Id_Prescripcion"] != null)
            {
                CargarPrescripcion();
            }
        }

        private void CargarPrescripcion()
        {
            // No catch: a failed query or date conversion propagates out of Page_Load after the
            // finally closes the connection.
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Prescripciones WHERE Id_Prescripcion = @Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Prescripcion"]);
                    SqlDataReader dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        // txtIdPrescripcion is filled only when a row is found, and the update and
                        // delete handlers use it to pick their row.
                        txtIdPrescripcion.Text = dr["Id_Prescripcion"].ToString();
                        txtIdExpediente.Text = dr["Id_Expediente"].ToString();
                        txtIdMedico.Text = dr["Id_Medico"].ToString();
                        txtIdTratamiento.Text = dr["Id_Tratamiento"].ToString();
                        // All three dates must be non-NULL for Convert.ToDateTime to succeed;
                        // their yyyy-MM-dd text is what the update sends back.
                        txtFechaPrescripcion.Text = Convert.ToDateTime(dr["Fecha_Prescripcion"]).ToString("yyyy-MM-dd");
                        txtFechaInicio.Text = Convert.ToDateTime(dr["Fecha_Inicio"]).ToString("yyyy-MM-dd");
                        txtFechaFin.Text = Convert.ToDateTime(dr["Fecha_Fin"]).ToString("yyyy-MM-dd");
                        txtObservaciones.Text = dr["Observaciones"].ToString();
                        txtEstado.Text = dr["Estado"].ToString();
                    }
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Agregar prescripción
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // Every box except txtIdPrescripcion must be non-blank; the ID is not needed because
            // the INSERT does not list Id_Prescripcion.
            if (string.IsNullOrWhiteSpace(txtIdExpediente.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text) ||
                string.IsNullOrWhiteSpace(txtIdTratamiento.Text) ||
                string.IsNullOrWhiteSpace(txtFechaPrescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtFechaInicio.Text) ||
                string.IsNullOrWhiteSpace(txtFechaFin.Text) ||
                string.IsNullOrWhiteSpace(txtObservaciones.Text) ||
                string.IsNullOrWhiteSpace(txtEstado.Text))
            {
                lblMensaje.Text = "⚠\uFE0F Complete todos los campos.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Prescripciones (Id_Expediente, Id_Medico, Id_Tratamiento, Fecha_Prescripcion, Fecha_Inicio, Fecha_Fin, Observaciones, Estado) " +
                               "VALUES (@IdExpediente, @IdMedico, @IdTratamiento, @FechaPrescripcion, @FechaInicio, @FechaFin, @Observaciones, @Estado)";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The IDs, dates and text are all passed as strings, so conversion to the
                    // column types happens in the database, and a value it rejects lands in the
                    // catch below.
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@FechaPrescripcion", txtFechaPrescripcion.Text);
                    cmd.Parameters.AddWithValue("@FechaInicio", txtFechaInicio.Text);
                    cmd.Parameters.AddWithValue("@FechaFin", txtFechaFin.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    cmd.Parameters.AddWithValue("@Estado", txtEstado.Text);

                    cmd.ExecuteNonQuery();
                }

                // Shown once ExecuteNonQuery returns without throwing; the row count is not
                // checked.
                lblMensaje.Text = "✅ Prescripción agregada exitosamente.";
                lblMensaje.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Actualizar
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // Only the ID is checked here; the other eight boxes go into the UPDATE as they stand,
            // so a blank box is sent as an empty string.
            if (string.IsNullOrWhiteSpace(txtIdPrescripcion.Text))
            {
                lblMensaje.Text = "⚠\uFE0F Debe cargar una prescripción antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Prescripciones SET Id_Expediente=@IdExpediente, Id_Medico=@IdMedico, Id_Tratamiento=@IdTratamiento, " +
                               "Fecha_Prescripcion=@FechaPrescripcion, Fecha_Inicio=@FechaInicio, Fecha_Fin=@FechaFin, Observaciones=@Observaciones, Estado=@Estado " +
                               "WHERE Id_Prescripcion=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // SqlClient binds by name, so @Id can be added first while it sits last in the
                    // SQL.
                    cmd.Parameters.AddWithValue("@Id", txtIdPrescripcion.Text);
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@FechaPrescripcion", txtFechaPrescripcion.Text);
                    cmd.Parameters.AddWithValue("@FechaInicio", txtFechaInicio.Text);
                    cmd.Parameters.AddWithValue("@FechaFin", txtFechaFin.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    cmd.Parameters.AddWithValue("@Estado", txtEstado.Text);

                    // A count of 0 means no prescription has that ID and is shown in OrangeRed;
                    // any other count shows green.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Prescripción actualizada." : "⚠\uFE0F No se encontró esa prescripción.";
                    lblMensaje.ForeColor = filasAfectadas > 0 ? Color.Green : Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Eliminar
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            // Only the ID is required to delete; the other boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdPrescripcion.Text))
            {
                lblMensaje.Text = "⚠\uFE0F Ingrese el ID de la prescripción para borrar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Prescripciones WHERE Id_Prescripcion=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdPrescripcion.Text);

                    // Same pattern as the update: the affected-row count chooses both the message
                    // and its color.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "🗑\uFE0F Prescripción eliminada." : "⚠\uFE0F No se encontró esa prescripción.";
                    lblMensaje.ForeColor = filasAfectadas > 0 ? Color.Green : Color.OrangeRed;
                }
            }
            catch (Exception ex)
            {
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Regresar a la lista
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Goes back to the list without saving anything still in the boxes.
            Response.Redirect("PrescripcionesDoc.aspx");
        }
    }
}
