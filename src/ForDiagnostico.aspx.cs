/*
 * Edits one row of the Diagnostico table. On the first GET, an Id_Diagnostico query-string value
 * makes Page_Load fill four text boxes, with the date formatted for editing. The add, update and
 * delete handlers validate the boxes, open the shared conexion, run one parameterized statement,
 * and report the outcome in lblMensaje before finally closes the connection. The date travels back
 * to the database as text. Regresar redirects to DiagnosticoDoc.aspx.
 */
using System;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForDiagnostico : System.Web.UI.Page
    {
        /// <summary>
        /// One connection helper per page instance, opened and closed inside each database method.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on the first GET, so posted edits are not overwritten by the stored row
            // before a click handler reads them.
            if (!IsPostBack && Request.QueryString["Id_Diagnostico"] != null)
            {
                CargarDiagnostico();
            }
        }

        /// <summary>
        /// With no catch, a query or conversion error here propagates out of Page_Load after the
        /// finally closes the connection. If no row matches, the boxes stay unchanged.
        /// </summary>
        private void CargarDiagnostico()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Diagnostico WHERE Id_Diagnostico = @Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Diagnostico"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtIdDiagnostico.Text = dr["Id_Diagnostico"].ToString();
                        txtDescripcion.Text = dr["Descripcion"].ToString();
                        // Fecha is rendered in a fixed year-month-day pattern with hyphens, and
                        // that text is what add and update later send as @Fecha.
                        // Convert.ToDateTime throws on a database null, and that error leaves this
                        // method uncaught.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                        txtIdExpediente.Text = dr["Id_Expediente"].ToString();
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
            // All three data boxes must contain non-whitespace text. The id box is not needed,
            // because the INSERT lists no Id_Diagnostico column.
            if (string.IsNullOrWhiteSpace(txtDescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtIdExpediente.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("INSERT INTO Diagnostico (Descripcion, Fecha, Id_Expediente) VALUES (@Descripcion, @Fecha, @IdExpediente)", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    // Fecha goes in as a string, so conversion to the column's type happens on the
                    // server. Text it cannot read as a date raises an exception that the catch
                    // displays.
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    cmd.ExecuteNonQuery();
                    lblMensaje.Text = "✅ Diagnóstico agregado con éxito.";
                    lblMensaje.ForeColor = System.Drawing.Color.Green;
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
            // Update adds the id box to the required set, since it selects the row in the WHERE
            // clause.
            if (string.IsNullOrWhiteSpace(txtIdDiagnostico.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtIdExpediente.Text))
            {
                lblMensaje.Text = "⚠️ Complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("UPDATE Diagnostico SET Descripcion=@Descripcion, Fecha=@Fecha, Id_Expediente=@IdExpediente WHERE Id_Diagnostico=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdDiagnostico.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    // filas is the number of rows changed. Zero gives the orange not-found message
                    // rather than the green success message.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Diagnóstico actualizado correctamente." : "⚠️ No se encontró ese diagnóstico.";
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
            if (string.IsNullOrWhiteSpace(txtIdDiagnostico.Text))
            {
                lblMensaje.Text = "⚠️ Ingrese un ID válido para eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Diagnostico WHERE Id_Diagnostico=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdDiagnostico.Text);
                    // Zero deleted rows gives the orange not-found message. The boxes keep their
                    // values in both cases.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "🗑️ Diagnóstico eliminado." : "⚠️ No se encontró ese diagnóstico.";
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

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            // Ends the response and redirects to DiagnosticoDoc.aspx; unsaved edits are dropped.
            Response.Redirect("DiagnosticoDoc.aspx");
        }
    }
}
