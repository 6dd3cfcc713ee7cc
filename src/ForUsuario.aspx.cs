/*
 * Edits one row of the Usuario table through four text boxes. A first request that carries
 * IdUsuario in the query string fills the boxes from that row, and later postbacks leave them as
 * the user typed them. The add, update and delete buttons each open the shared connection and run
 * one parameterized statement built from the boxes. Each then closes the connection in finally and
 * reports the outcome in lblMensaje in green, orange-red or red. The back button returns to
 * UsuarioAdmin.aspx.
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
    public partial class ForUsuario : System.Web.UI.Page
    {
        /// <summary>
        /// One connection wrapper per page instance; every handler opens it just before its
        /// statement and closes it in finally, so no connection stays open between requests.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request matters: Page_Load runs before button handlers, so
            // reloading on a postback would overwrite the user's edits with the stored values.
            // Without IdUsuario the form starts empty, ready for adding.
            if (!IsPostBack && Request.QueryString["IdUsuario"] != null)
            {
                CargarUsuario();
            }
        }

        /// <summary>
        /// Fills the boxes from the row whose IdUsuario equals the query-string value. There is no
        /// catch, so a database error propagates out of Page_Load after the finally has closed the
        /// connection.
        /// </summary>
        private void CargarUsuario()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Usuario WHERE IdUsuario = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string text goes in as a string parameter, and SQL Server converts
                    // it when comparing it with IdUsuario.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdUsuario"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // If no row matches, Read returns false and the boxes keep their current,
                    // empty text.
                    if (dr.Read())
                    {
                        txtIdUsuario.Text = dr["IdUsuario"].ToString();
                        txtNombreUsuario.Text = dr["NombreUsuario"].ToString();
                        txtCorreo.Text = dr["Correo"].ToString();
                        txtContrasenaHash.Text = dr["ContrasenaHash"].ToString();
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
            // All three text fields must hold non-whitespace text; the ID box is not checked
            // because the insert does not use it.
            if (string.IsNullOrWhiteSpace(txtNombreUsuario.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtContrasenaHash.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                // IdUsuario is not in the column list, so the new row's ID is left to the database
                // and txtIdUsuario is not refreshed afterwards.
                string query = "INSERT INTO Usuario (NombreUsuario, Correo, ContrasenaHash) VALUES (@NombreUsuario, @Correo, @ContrasenaHash)";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@NombreUsuario", txtNombreUsuario.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@ContrasenaHash", txtContrasenaHash.Text);
                    cmd.ExecuteNonQuery();
                }
                // Success is reported whenever ExecuteNonQuery returns without throwing; the row
                // count is not examined here.
                lblMensaje.Text = "✅ Usuario agregado con éxito.";
                lblMensaje.ForeColor = Color.Green;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed open, is shown with its message instead of
                // escaping the page.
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
            // Same check as for adding; the ID box is not part of it, so its text goes to the
            // WHERE clause as it stands.
            if (string.IsNullOrWhiteSpace(txtNombreUsuario.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtContrasenaHash.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Usuario SET NombreUsuario=@NombreUsuario, Correo=@Correo, ContrasenaHash=@ContrasenaHash WHERE IdUsuario=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdUsuario.Text);
                    cmd.Parameters.AddWithValue("@NombreUsuario", txtNombreUsuario.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@ContrasenaHash", txtContrasenaHash.Text);
                    // Rows changed by the UPDATE: 1 gives the green "actualizado" text, and 0
                    // means no row had that ID and gives the orange-red warning.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Usuario actualizado." : "⚠️ No se encontró ningún usuario con ese ID.";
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
            // Only the ID is needed to delete; the other boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdUsuario.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de usuario válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Usuario WHERE IdUsuario=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdUsuario.Text);
                    // A count of 0 means the ID matched no row, and it is reported as a warning
                    // rather than as an error.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑️ Usuario eliminado.";
                        lblMensaje.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún usuario con ese ID.";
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
            Response.Redirect("UsuarioAdmin.aspx");
        }
    }
}
