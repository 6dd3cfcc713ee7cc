/*
 * Edits one row of the Procedimiento table at a time through the page's text boxes, using the SQL
 * connection held by a ConexionBD instance. On a first request that carries Id_Procedimiento in
 * the query string, CargarProcedimiento copies that row into the boxes. After that, view state
 * carries the box values between postbacks. The Add, Update and Delete buttons each check the
 * boxes, open the connection, run one parameterized statement built from the box text, report the
 * outcome in lblMensaje and close the connection in a finally block. Return only redirects and
 * does no database work.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForProcedimiento : System.Web.UI.Page
    {
        /// <summary>
        /// A new page instance, and so a new ConexionBD, is created for each request. Every handler
        /// below opens it and closes it in its own finally block, so no connection is held from one
        /// click to the next.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Reloading only on the first request matters because Page_Load runs before the button
            // handlers. Reloading on a postback would overwrite the user's edits with the stored
            // values before btnActualizar_Click reads them. Without the query-string key the form
            // starts empty, ready for adding.
            if (!IsPostBack && Request.QueryString["Id_Procedimiento"] != null)
            {
                CargarProcedimiento();
            }
        }

        /// <summary>
        /// If no row matches the key, the boxes stay blank and no message is shown. There is no
        /// catch block, so a query or conversion error still closes the connection in finally and
        /// then surfaces to the page unhandled.
        /// </summary>
        private void CargarProcedimiento()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Procedimiento WHERE Id_Procedimiento = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string text is bound as a parameter value, never spliced into the
                    // SQL text, and the server compares it with Id_Procedimiento.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Procedimiento"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Read is called once, so only the first returned row fills the form.
                    if (dr.Read())
                    {
                        txtIdProcedimiento.Text = dr["Id_Procedimiento"].ToString();
                        txtIdTratamiento.Text = dr["Id_Tratamiento"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtDescripcion.Text = dr["Descripcion"].ToString();
                        // Only the date part is kept, written as yyyy-MM-dd. This text is what
                        // later goes back as @Fecha when the user updates.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                    }
                    // Releases the reader before the finally block closes the connection it reads
                    // from.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }


        /// <summary>
        /// Inserts a new row from the four data boxes. txtIdProcedimiento is neither checked nor
        /// read here.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // Validación de campos vacíos
            if (string.IsNullOrWhiteSpace(txtIdTratamiento.Text) || string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) || string.IsNullOrWhiteSpace(txtFecha.Text))
            {
                // Input made only of whitespace counts as empty, but accepted values are sent
                // untrimmed. Returning here means the connection is never opened.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"INSERT INTO Procedimiento (Id_Tratamiento, Nombre, Descripcion, Fecha)
                         VALUES (@IdTratamiento, @Nombre, @Descripcion, @Fecha)";

                // Every value is bound as a string through AddWithValue, so the server converts
                // Id_Tratamiento and Fecha to their column types. Text it cannot convert raises a
                // SqlException, which the catch below shows in lblMensaje.
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // ❌ No incluimos el ID porque es IDENTITY
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    // The affected-row count is not checked, so reaching the next line counts as
                    // success. The generated key is not read back, and txtIdProcedimiento keeps
                    // whatever it showed before.
                    cmd.ExecuteNonQuery();
                }

                lblMensaje.Text = "✅ Procedimiento agregado con éxito.";
                lblMensaje.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // The exception text is the only report: nothing is logged or rethrown.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }


        /// <summary>
        /// Requires all five boxes, including the key, because the key alone picks the row in the
        /// WHERE clause.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdProcedimiento.Text) || string.IsNullOrWhiteSpace(txtIdTratamiento.Text) ||
                string.IsNullOrWhiteSpace(txtNombre.Text) || string.IsNullOrWhiteSpace(txtDescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"UPDATE Procedimiento 
                         SET Id_Tratamiento=@IdTratamiento, Nombre=@Nombre, Descripcion=@Descripcion, Fecha=@Fecha
                         WHERE Id_Procedimiento=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdProcedimiento.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    // ExecuteNonQuery returns the number of rows changed. For example, a key of 42
                    // with no such row gives 0 and the orange-red warning, not an error.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Procedimiento actualizado." : "⚠️ No se encontró ningún procedimiento con ese ID.";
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
        /// Only the key is needed. The other boxes are ignored and still show their values after
        /// the row is gone.
        /// </summary>
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdProcedimiento.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de procedimiento válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Procedimiento WHERE Id_Procedimiento = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdProcedimiento.Text);
                    // A matching key gives filas = 1 and the green message, and a missing key
                    // gives 0. If the server refuses the delete, it throws into the catch instead.
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Procedimiento eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún procedimiento con ese ID.";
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
            // Response.Redirect ends the current response, so any unsaved box contents are
            // dropped.
            Response.Redirect("ProcedimientoDoc.aspx");
        }
    }
}
