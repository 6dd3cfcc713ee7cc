/*
 * Edits one Paciente row through a form of text boxes. On the first GET that carries an IdPaciente
 * query value, it reads that row into the boxes. The Agregar, Actualizar and Borrar buttons each
 * run one parameterized INSERT, UPDATE or DELETE built from the boxes' text. Every database path
 * calls conexion.AbrirConexion before building a SqlCommand on conexion.conectar, and calls
 * CerrarConexion in a finally block whether the command succeeds or throws. The button handlers
 * report the outcome only through lblMensaje's text and color, while the load path has no catch;
 * Regresar leaves for the list page without saving.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Drawing;

namespace TeltaLin
{
    public partial class ForPaciente : System.Web.UI.Page
    {
        /// <summary>
        /// One ConexionBD per page object; ASP.NET builds a new page object for each request, so
        /// this field is shared only by the handlers running in one request, and each of them opens
        /// and closes it around its own command.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on a first GET that carries IdPaciente. Page_Load runs before button
            // click handlers, so reloading on a postback would replace the user's edits with the
            // stored row before Actualizar read them; on postbacks the boxes keep their posted
            // text instead.
            if (!IsPostBack && Request.QueryString["IdPaciente"] != null)
            {
                CargarPaciente();
            }
        }

        // ✅ Cargar datos del paciente
        private void CargarPaciente()
        {
            // There is no catch here: a failed query or conversion propagates out of Page_Load,
            // and the finally only makes sure CerrarConexion still runs.
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Paciente WHERE IdPaciente = @Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query string value is passed as a parameter rather than pasted into the
                    // SQL text. With no matching row, Read returns false and no box is filled, so
                    // txtIdPaciente stays unfilled for the update and delete handlers.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdPaciente"]);
                    SqlDataReader dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        txtIdPaciente.Text = dr["IdPaciente"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtApellidoPaterno.Text = dr["ApellidoPaterno"].ToString();
                        txtApellidoMaterno.Text = dr["ApellidoMaterno"].ToString();
                        // Dates are written as yyyy-MM-dd, and that text is what the insert and
                        // update handlers later send back unchanged. Convert.ToDateTime throws
                        // InvalidCastException if the column holds NULL.
                        txtFechaNacimiento.Text = Convert.ToDateTime(dr["FechaNacimiento"]).ToString("yyyy-MM-dd");
                        txtSexo.Text = dr["Sexo"].ToString();
                        txtTelefono.Text = dr["Telefono"].ToString();
                        txtCURP.Text = dr["CURP"].ToString();
                        txtCorreo.Text = dr["Correo"].ToString();
                        txtFechaRegistro.Text = Convert.ToDateTime(dr["FechaRegistro"]).ToString("yyyy-MM-dd");
                        txtEspecialidadDeseada.Text = dr["EspecialidadDeseada"].ToString();
                    }
                    // The reader is not in a using block, so it is closed here before the
                    // connection is closed in the finally.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Agregar nuevo historial
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // All ten data boxes must hold non-whitespace text, and a box with only spaces counts
            // as empty. txtIdPaciente is not checked because the INSERT does not name the
            // IdPaciente column. On failure the handler stops before touching the database.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoPaterno.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoMaterno.Text) ||
                string.IsNullOrWhiteSpace(txtFechaNacimiento.Text) ||
                string.IsNullOrWhiteSpace(txtSexo.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text) ||
                string.IsNullOrWhiteSpace(txtCURP.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtFechaRegistro.Text) ||
                string.IsNullOrWhiteSpace(txtEspecialidadDeseada.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Paciente (Nombre, ApellidoPaterno, ApellidoMaterno, FechaNacimiento, Sexo, Telefono, CURP, Correo, FechaRegistro, EspecialidadDeseada) " +
                               "VALUES (@Nombre, @ApellidoPaterno, @ApellidoMaterno, @FechaNacimiento, @Sexo, @Telefono, @CURP, @Correo, @FechaRegistro, @EspecialidadDeseada)";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // Every value is the raw text of its box, so turning FechaNacimiento and
                    // FechaRegistro text into the column types happens in the database. Text it
                    // cannot convert raises an exception that the catch below shows in lblMensaje.
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@ApellidoPaterno", txtApellidoPaterno.Text);
                    cmd.Parameters.AddWithValue("@ApellidoMaterno", txtApellidoMaterno.Text);
                    cmd.Parameters.AddWithValue("@FechaNacimiento", txtFechaNacimiento.Text);
                    cmd.Parameters.AddWithValue("@Sexo", txtSexo.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    cmd.Parameters.AddWithValue("@CURP", txtCURP.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@FechaRegistro", txtFechaRegistro.Text);
                    cmd.Parameters.AddWithValue("@EspecialidadDeseada", txtEspecialidadDeseada.Text);

                    cmd.ExecuteNonQuery();
                }

                // Reached only if ExecuteNonQuery did not throw; the inserted row count is not
                // checked.
                lblMensaje.Text = "✅ Historial agregado con éxito.";
                lblMensaje.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                // The exception's own message, from SqlClient or from the connection code, is
                // shown to the user in red.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        // ✅ Actualizar datos
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // Same ten-field check as btnAgregar_Click; txtIdPaciente, which picks the row to
            // change, is not part of it.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoPaterno.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoMaterno.Text) ||
                string.IsNullOrWhiteSpace(txtFechaNacimiento.Text) ||
                string.IsNullOrWhiteSpace(txtSexo.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text) ||
                string.IsNullOrWhiteSpace(txtCURP.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtFechaRegistro.Text) ||
                string.IsNullOrWhiteSpace(txtEspecialidadDeseada.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Paciente SET Nombre=@Nombre, ApellidoPaterno=@ApellidoPaterno, ApellidoMaterno=@ApellidoMaterno, FechaNacimiento=@FechaNacimiento, " +
                               "Sexo=@Sexo, Telefono=@Telefono, CURP=@CURP, Correo=@Correo, FechaRegistro=@FechaRegistro, EspecialidadDeseada=@EspecialidadDeseada WHERE IdPaciente=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // @Id is added first although it appears last in the SQL; SqlClient binds
                    // parameters by name, so the order of these Add calls does not matter.
                    cmd.Parameters.AddWithValue("@Id", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@ApellidoPaterno", txtApellidoPaterno.Text);
                    cmd.Parameters.AddWithValue("@ApellidoMaterno", txtApellidoMaterno.Text);
                    cmd.Parameters.AddWithValue("@FechaNacimiento", txtFechaNacimiento.Text);
                    cmd.Parameters.AddWithValue("@Sexo", txtSexo.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    cmd.Parameters.AddWithValue("@CURP", txtCURP.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@FechaRegistro", txtFechaRegistro.Text);
                    cmd.Parameters.AddWithValue("@EspecialidadDeseada", txtEspecialidadDeseada.Text);

                    // ExecuteNonQuery returns the number of rows the WHERE matched. For example, 1
                    // shows the green success text, and 0, for an ID with no row, shows the
                    // OrangeRed not-found text.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Historial actualizado." : "⚠\uFE0F No se encontró ningún historial con ese ID.";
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

        // ✅ Eliminar registro
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            // Only the ID is needed to delete; the other boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdPaciente.Text))
            {
                lblMensaje.Text = "⚠\uFE0F Por favor, seleccione o ingrese un ID de historial válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Paciente WHERE IdPaciente=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdPaciente.Text);

                    // A count of 0 means the DELETE ran without error but found no Paciente with
                    // that ID, so it gets an OrangeRed warning rather than the red error path.
                    int filasAfectadas = cmd.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑\uFE0F Historial eliminado.";
                        lblMensaje.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠\uFE0F No se encontró ningún historial con ese ID.";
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

        // ✅ Regresar a la lista
        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Goes back to the list without saving; any edits still in the boxes are lost.
            Response.Redirect("PacienteDoc.aspx");
        }
    }
}
