/*
 * Edits one Tratamiento row at a time: start and end dates, a name, a description, a patient ID
 * and a doctor ID, all held in text boxes and written through the SQL connection kept by
 * ConexionBD. On the first request with IdTratamiento in the query string, CargarTratamiento
 * copies the matching row into the boxes, and view state keeps them across later postbacks. The
 * Add, Update and Delete buttons each check their required boxes, open the connection, run one
 * parameterized statement, show a colored result in lblMensaje and close the connection in
 * finally. Return redirects to TratamientoDoc1.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForTratamiento : System.Web.UI.Page
    {
        /// <summary>
        /// Each request builds a new page and so a new ConexionBD. Every handler opens the
        /// connection and closes it in its own finally.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading happens only outside postbacks. Since Page_Load runs before any click
            // handler, a reload on postback would overwrite the user's changes with the stored row
            // before btnActualizar_Click could save them.
            if (!IsPostBack && Request.QueryString["IdTratamiento"] != null)
            {
                CargarTratamiento();
            }
        }

        /// <summary>
        /// When no row matches, every box stays empty and no message explains it. Without a catch,
        /// any query or conversion error still closes the connection through finally and then
        /// reaches the page.
        /// </summary>
        private void CargarTratamiento()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Tratamiento WHERE IdTratamiento = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The query-string text is bound as @Id instead of being joined into the SQL
                    // string.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdTratamiento"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // One call to Read, so only the first row returned is used.
                    if (dr.Read())
                    {
                        txtIdTratamiento.Text = dr["IdTratamiento"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtDescripcion.Text = dr["Descripcion"].ToString();
                        // Both dates keep only their date part in yyyy-MM-dd form, and that text
                        // is what update sends back as @FechaInicio and @FechaFin.
                        txtFechaInicio.Text = Convert.ToDateTime(dr["FechaInicio"]).ToString("yyyy-MM-dd");
                        txtFechaFin.Text = Convert.ToDateTime(dr["FechaFin"]).ToString("yyyy-MM-dd");
                        txtIdPaciente.Text = dr["IdPaciente"].ToString();
                        txtIdMedico.Text = dr["IdMedico"].ToString();
                    }
                    // Releases the reader while the connection is still open. The finally block
                    // closes the connection afterwards.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Inserts from six data boxes. txtIdTratamiento is not required and not sent.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) || string.IsNullOrWhiteSpace(txtFechaInicio.Text) ||
                string.IsNullOrWhiteSpace(txtFechaFin.Text) || string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text))
            {
                // A box holding only spaces is rejected like an empty one, though accepted text is
                // sent as typed. Returning early keeps the connection closed.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"INSERT INTO Tratamiento ( Nombre, Descripcion, FechaInicio, FechaFin, IdPaciente, IdMedico)
                                 VALUES ( @Nombre, @Descripcion, @FechaInicio, @FechaFin, @IdPaciente, @IdMedico)";

                // All six values go in as strings through AddWithValue, so the server converts the
                // two dates and the two IDs to their column types. If txtFechaFin held "abc", the
                // conversion would fail with a SqlException shown by the catch.
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@FechaInicio", txtFechaInicio.Text);
                    cmd.Parameters.AddWithValue("@FechaFin", txtFechaFin.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    // The affected-row count is ignored, and any run without an exception is
                    // reported as success. The generated IdTratamiento is not read back, so the
                    // key box is unchanged.
                    cmd.ExecuteNonQuery();
                }

                lblMensaje.Text = "✅ Tratamiento agregado con éxito.";
                lblMensaje.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the user. The error is not logged or
                // rethrown.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                // Runs on every exit from the try, so the connection is closed after success and
                // after a caught error alike.
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Update checks all seven boxes, including the key that the WHERE clause uses to find the
        /// row.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdTratamiento.Text) || string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) || string.IsNullOrWhiteSpace(txtFechaInicio.Text) ||
                string.IsNullOrWhiteSpace(txtFechaFin.Text) || string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdMedico.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"UPDATE Tratamiento 
                                 SET Nombre=@Nombre, Descripcion=@Descripcion, FechaInicio=@FechaInicio,
                                 FechaFin=@FechaFin, IdPaciente=@IdPaciente, IdMedico=@IdMedico
                                 WHERE IdTratamiento=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@FechaInicio", txtFechaInicio.Text);
                    cmd.Parameters.AddWithValue("@FechaFin", txtFechaFin.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdMedico", txtIdMedico.Text);
                    // The count of updated rows decides the message. For example, key 8 with no
                    // such treatment gives 0 and the orange-red warning, not an exception.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Tratamiento actualizado." : "⚠️ No se encontró ningún tratamiento con ese ID.";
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
        /// Only txtIdTratamiento matters for deletion. The six data boxes keep showing the deleted
        /// row.
        /// </summary>
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdTratamiento.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de tratamiento válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Tratamiento WHERE IdTratamiento = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdTratamiento.Text);
                    // One row removed gives filas = 1 and the green message, and an unknown key
                    // gives 0 and the warning. If the server refuses the delete, it throws and the
                    // catch shows the message.
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Tratamiento eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún tratamiento con ese ID.";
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
            // The redirect ends this response, so unsaved edits in the boxes are lost.
            Response.Redirect("TratamientoDoc1.aspx");
        }
    }
}
