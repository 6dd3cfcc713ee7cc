/*
 * Edits one row of the HistorialMedico table through a Web Forms page. On the first request that
 * carries an IdHistorial query-string value, CargarHistorial copies that row into the text boxes.
 * The add, update and delete buttons then post back; each one opens the shared ConexionBD, runs
 * one parameterized statement built from the current box values, reports the outcome in lblMensaje
 * with a color, and closes the connection in finally. The return button goes to HistorialDoc.aspx
 * without saving anything.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class ForHistorial : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by every handler. Each handler opens it before its command and closes it in
        /// finally, so none leaves it open for the next. Web Forms builds a new page object per
        /// request, so this field lives for one request only.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request stops a postback from overwriting what the user
            // typed with the stored row. With no IdHistorial in the query string the form starts
            // empty, ready for btnAgregar_Click.
            if (!IsPostBack && Request.QueryString["IdHistorial"] != null)
            {
                CargarHistorial();
            }
        }

        private void CargarHistorial()
        {
            try
            {
                // There is no catch here, so a failed open or query passes through the finally and
                // out of Page_Load. The button handlers differ: they show the error in lblMensaje
                // instead.
                conexion.AbrirConexion();
                string query = "SELECT * FROM HistorialMedico WHERE IdHistorial = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string text is bound as a parameter rather than spliced into the
                    // SQL, and the server converts it to the column's type. An ID that matches no
                    // row leaves every text box as it was.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdHistorial"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first row is read, so IdHistorial is treated as a unique key. A
                    // NULL column becomes an empty string through DBNull.ToString().
                    if (dr.Read())
                    {
                        txtIdHistorial.Text = dr["IdHistorial"].ToString();
                        txtIdPaciente.Text = dr["IdPaciente"].ToString();
                        // The date is shown as yyyy-MM-dd, so the same text goes back unchanged as
                        // @FechaConsulta on update. A NULL FechaConsulta makes Convert.ToDateTime
                        // throw, and that exception ends the page load.
                        txtFechaConsulta.Text = Convert.ToDateTime(dr["FechaConsulta"]).ToString("yyyy-MM-dd");
                        txtSintomas.Text = dr["Sintomas"].ToString();
                        txtDiagnostico.Text = dr["Diagnostico"].ToString();
                        txtTratamientoSugerido.Text = dr["TratamientoSugerido"].ToString();
                        txtObservaciones.Text = dr["Observaciones"].ToString();
                        txtIdMedico.Text = dr["IdMedico"].ToString();
                        txtPsicologo.Text = dr["Psicologo"].ToString();
                    }
                    // If an exception is thrown this line is skipped, and only the connection
                    // close in finally runs.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Inserts a new row from the form. The IdHistorial box is left out of both the check and
        /// the INSERT, so the new row's key does not come from the form. The box is also not filled
        /// in afterwards.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // Every data field must hold non-whitespace text; one empty or all-blank box stops the
            // handler before any database call. Values get no other check, so a bad ID or date
            // only shows up as a database error in the catch below.
            if (string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtFechaConsulta.Text) ||
                string.IsNullOrWhiteSpace(txtSintomas.Text) ||
                string.IsNullOrWhiteSpace(txtDiagnostico.Text) ||
                string.IsNullOrWhiteSpace(txtTratamientoSugerido.Text) ||
                string.IsNullOrWhiteSpace(txtObservaciones.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text) ||
                string.IsNullOrWhiteSpace(txtPsicologo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO HistorialMedico (IdPaciente, FechaConsulta, Sintomas, Diagnostico, TratamientoSugerido, Observaciones, IdMedico, Psicologo) VALUES (@IdPaciente, @FechaConsulta, @Sintomas, @Diagnostico, @TratamientoSugerido, @Observaciones, @IdMedico, @Psicologo)";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    // Sent as raw text; when the value was loaded by CargarHistorial it is in
                    // yyyy-MM-dd form, and the server does the conversion.
                    cmd.Parameters.AddWithValue("@FechaConsulta", txtFechaConsulta.Text);
                    cmd.Parameters.AddWithValue("@Sintomas", txtSintomas.Text);
                    cmd.Parameters.AddWithValue("@Diagnostico", txtDiagnostico.Text);
                    cmd.Parameters.AddWithValue("@TratamientoSugerido", txtTratamientoSugerido.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@Psicologo", txtPsicologo.Text);
                    // The returned row count is not read; reaching the next line only means the
                    // insert did not throw.
                    cmd.ExecuteNonQuery();
                }
                lblMensaje.Text = "✅ Historial agregado con éxito.";
                lblMensaje.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                // Any failure, including the open or a type conversion on the server, is shown to
                // the user with its exception text instead of propagating.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // Same field check as btnAgregar_Click, but txtIdHistorial itself is not checked. The
            // target row comes from that box, which the user may have edited since the load.
            if (string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtFechaConsulta.Text) ||
                string.IsNullOrWhiteSpace(txtSintomas.Text) ||
                string.IsNullOrWhiteSpace(txtDiagnostico.Text) ||
                string.IsNullOrWhiteSpace(txtTratamientoSugerido.Text) ||
                string.IsNullOrWhiteSpace(txtObservaciones.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text) ||
                string.IsNullOrWhiteSpace(txtPsicologo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE HistorialMedico SET IdPaciente=@IdPaciente, FechaConsulta=@FechaConsulta, Sintomas=@Sintomas, Diagnostico=@Diagnostico, TratamientoSugerido=@TratamientoSugerido, Observaciones=@Observaciones, IdMedico=@IdMedico, Psicologo=@Psicologo WHERE IdHistorial=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdHistorial.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@FechaConsulta", txtFechaConsulta.Text);
                    cmd.Parameters.AddWithValue("@Sintomas", txtSintomas.Text);
                    cmd.Parameters.AddWithValue("@Diagnostico", txtDiagnostico.Text);
                    cmd.Parameters.AddWithValue("@TratamientoSugerido", txtTratamientoSugerido.Text);
                    cmd.Parameters.AddWithValue("@Observaciones", txtObservaciones.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@Psicologo", txtPsicologo.Text);
                    // ExecuteNonQuery returns the number of rows changed. Above zero means the ID
                    // matched; zero means no row had it. That number picks the green or orange-red
                    // message below.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Historial actualizado." : "⚠️ No se encontró ningún historial con ese ID.";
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
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            // Only the ID is required to delete; the other boxes are ignored. This code asks for
            // no confirmation before deleting.
            if (string.IsNullOrWhiteSpace(txtIdHistorial.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de historial válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM HistorialMedico WHERE IdHistorial=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdHistorial.Text);
                    // A count of 0 is not treated as an error; it only produces the orange-red
                    // warning.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑️ Historial eliminado.";
                        lblMensaje.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún historial con ese ID.";
                        lblMensaje.ForeColor = Color.OrangeRed;
                    }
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

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Redirect ends the current response; this button saves nothing in the form.
            Response.Redirect("HistorialDoc.aspx");
        }
    }
}
