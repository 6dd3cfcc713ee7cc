/*
 * Edits one row of the Consultorio table through a Web Forms page. On the first request, an
 * IdConsultorio query-string value makes Page_Load fill the four text boxes from that row. Later
 * clicks post back, and the handlers read the boxes as the user left them. Each database handler
 * validates its boxes, opens the shared conexion, runs one parameterized INSERT, UPDATE or DELETE,
 * and writes the outcome and a color to lblMensaje. It closes the connection in finally, so a
 * failed command still reaches CerrarConexion. Regresar redirects to ConsultorioAdmin.aspx.
 */
using System;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForConsultorio : System.Web.UI.Page
    {
        /// <summary>
        /// One ConexionBD per page instance. Every method that touches the database opens it first
        /// and closes it in its own finally block, so each request pairs one open with one close.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on the first GET. Page_Load runs before click handlers, so reloading on a
            // postback would overwrite the user's edits before Agregar or Actualizar reads them.
            // Without the query-string id, the form starts empty for a new record.
            if (!IsPostBack && Request.QueryString["IdConsultorio"] != null)
            {
                CargarConsultorio();
            }
        }

        /// <summary>
        /// There is no catch here, so a database error propagates out of Page_Load while the
        /// finally still closes the connection. If no row matches, Read returns false and the boxes
        /// keep their markup defaults.
        /// </summary>
        private void CargarConsultorio()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Consultorio WHERE IdConsultorio = @Id", conexion.conectar))
                {
                    // The raw query-string text is bound as a parameter rather than spliced into
                    // the SQL. AddWithValue types it as a string, and the server converts it for
                    // the comparison.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdConsultorio"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtIdConsultorio.Text = dr["IdConsultorio"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtUbicacion.Text = dr["Ubicacion"].ToString();
                        // Activo is shown as the column's ToString text, and that same text is
                        // what add and update send back.
                        txtActivo.Text = dr["Activo"].ToString();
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
            // All three data boxes must hold non-whitespace text. The id box is not read on add,
            // because the INSERT lists no IdConsultorio column.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtUbicacion.Text) ||
                string.IsNullOrWhiteSpace(txtActivo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("INSERT INTO Consultorio (Nombre, Ubicacion, Activo) VALUES (@Nombre, @Ubicacion, @Activo)", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Ubicacion", txtUbicacion.Text);
                    cmd.Parameters.AddWithValue("@Activo", txtActivo.Text);
                    // The row count is ignored here: success is reported whenever ExecuteNonQuery
                    // returns without throwing.
                    cmd.ExecuteNonQuery();
                    lblMensaje.Text = "✅ Resultado agregado con éxito.";
                    lblMensaje.ForeColor = System.Drawing.Color.Green;
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening, parameter conversion or execution lands here, and
                // its message is shown to the user as is.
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
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtUbicacion.Text) ||
                string.IsNullOrWhiteSpace(txtActivo.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("UPDATE Consultorio SET Nombre=@Nombre, Ubicacion=@Ubicacion, Activo=@Activo " +
                                                       " WHERE IdConsultorio=@Id", conexion.conectar))
                {
                    // The id comes from the text box, not the query string, so an id the user
                    // edited targets that row instead of the one originally loaded.
                    cmd.Parameters.AddWithValue("@Id", txtIdConsultorio.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Ubicacion", txtUbicacion.Text);
                    cmd.Parameters.AddWithValue("@Activo", txtActivo.Text);
                    // filas is the number of rows the UPDATE changed. Zero means no row matched
                    // the id box and gets the orange warning instead of green.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Resultado actualizado." : "⚠️ No se encontró ningún resultado con ese ID.";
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
            // Delete needs only the id; the other boxes may be empty.
            if (string.IsNullOrWhiteSpace(txtIdConsultorio.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de resultado válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Consultorio WHERE IdConsultorio=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdConsultorio.Text);
                    // Same row-count rule as the update: one or more deleted rows is success, zero
                    // means the id matched nothing. The boxes keep their values afterwards.
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Resultado eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún resultado con ese ID.";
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
            // Response.Redirect ends this response and sends the browser to ConsultorioAdmin.aspx;
            // nothing typed in the form is saved.
            Response.Redirect("ConsultorioAdmin.aspx");
        }
    }
}
