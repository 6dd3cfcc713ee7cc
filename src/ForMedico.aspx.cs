/*
 * Maintains rows of the Medico table from a Web Forms page. The table holds a name, both surnames,
 * a specialty, a phone and an email. A first request carrying IdMedico loads the row into the
 * boxes through CargarMedico. The add, update and delete handlers each open the shared ConexionBD,
 * run one parameterized command from the current box values, report the result in lblMensaje with
 * a color, and close the connection in finally. btnRegresar_Click returns to MedicoAdmin.aspx.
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
    public partial class ForMedico : System.Web.UI.Page
    {
        /// <summary>
        /// Per page object and therefore per request. Every handler opens it just before its single
        /// command and closes it in finally.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the initial request loads the row; on postback, the values posted from the form
            // are kept so edits reach the button handlers.
            if (!IsPostBack && Request.QueryString["IdMedico"] != null)
            {
                CargarMedico();
            }
        }

        private void CargarMedico()
        {
            // Has no catch, so a failed open or read escapes Page_Load after the finally closes
            // the connection.
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Medico WHERE IdMedico = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdMedico"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first row is read. When no row matches, the boxes keep their
                    // previous contents; NULL columns become empty strings.
                    if (dr.Read())
                    {
                        txtIdMedico.Text = dr["IdMedico"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtApellidoPaterno.Text = dr["ApellidoPaterno"].ToString();
                        txtApellidoMaterno.Text = dr["ApellidoMaterno"].ToString();
                        // The Especialidad column feeds the box named txtEspecilidad. That same
                        // box supplies @Especialidad on insert and @Especilidad on update.
                        txtEspecilidad.Text = dr["Especialidad"].ToString();
                        txtTelefono.Text = dr["Telefono"].ToString();
                        txtCorreo.Text = dr["Correo"].ToString();
                    }
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Inserts a new Medico row. txtIdMedico is neither checked nor sent, so the key does not
        /// come from the form, and the box is not filled in after the insert.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // All six data boxes need non-whitespace text, otherwise the handler returns before
            // touching the database. Phone and email formats are not checked.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoPaterno.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoMaterno.Text) ||
                string.IsNullOrWhiteSpace(txtEspecilidad.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Medico (Nombre, ApellidoPaterno, ApellidoMaterno, Especialidad, Telefono, Correo) VALUES (@Nombre, @ApellidoPaterno, @ApellidoMaterno, @Especialidad, @Telefono, @Correo)";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@ApellidoPaterno", txtApellidoPaterno.Text);
                    cmd.Parameters.AddWithValue("@ApellidoMaterno", txtApellidoMaterno.Text);
                    cmd.Parameters.AddWithValue("@Especialidad", txtEspecilidad.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    // The affected-row count is not read; success here only means no exception was
                    // thrown.
                    cmd.ExecuteNonQuery();
                }
                lblMensaje.Text = "✅ Resultado agregado con éxito.";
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
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // Same six-field check as the insert. txtIdMedico is not validated; the row changed is
            // whatever that box holds at the click.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoPaterno.Text) ||
                string.IsNullOrWhiteSpace(txtApellidoMaterno.Text) ||
                string.IsNullOrWhiteSpace(txtEspecilidad.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                // The specialty parameter is spelled @Especilidad in this statement, and the
                // AddWithValue call below uses the same spelling. Both must stay equal, or the
                // command fails with an undeclared parameter.
                string query = "UPDATE Medico SET Nombre=@Nombre, ApellidoPaterno=@ApellidoPaterno, ApellidoMaterno=@ApellidoMaterno, Especialidad=@Especilidad, Telefono=@Telefono, Correo=@Correo WHERE IdMedico=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdMedico.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@ApellidoPaterno", txtApellidoPaterno.Text);
                    cmd.Parameters.AddWithValue("@ApellidoMaterno", txtApellidoMaterno.Text);
                    cmd.Parameters.AddWithValue("@Especilidad", txtEspecilidad.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    // Above zero means the ID matched a row. Zero means none did, which shows the
                    // orange-red warning instead of going to the catch.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Resultado actualizado." : "⚠️ No se encontró ningún resultado con ese ID.";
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
            // Deleting needs only the ID; the other boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdMedico.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de resultado válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Medico WHERE IdMedico=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdMedico.Text);
                    // The returned count separates a real deletion from an ID that matched
                    // nothing. Database errors, such as a type conversion on the ID, go to the
                    // catch.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑️ Resultado eliminado.";
                        lblMensaje.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún resultado con ese ID.";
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
            // Leaves the page without saving the current box values.
            Response.Redirect("MedicoAdmin.aspx");
        }
    }
}
