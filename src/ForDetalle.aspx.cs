/*
 * Edits one row of the Detalles_Tratamiento table. When the first GET carries
 * Id_Detalle_Tratamiento in the query string, Page_Load copies that row into five text boxes,
 * which the add, update and delete handlers then read on postback. Each handler checks its
 * required boxes, opens the shared conexion, runs one parameterized statement, reports the result
 * in lblMensaje, and closes the connection in finally. Duracion_Dias is the only value converted
 * to an integer before it is sent, so a non-numeric entry fails inside the try and is shown as an
 * error. Regresar returns to DetalleDoc.aspx.
 */
using System;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForDetalle : System.Web.UI.Page
    {
        /// <summary>
        /// Shared by the loader and all three button handlers. Each one opens it before its command
        /// and closes it in finally.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on the first GET, because Page_Load runs before click handlers and would
            // otherwise replace the posted edits with the stored row.
            if (!IsPostBack && Request.QueryString["Id_Detalle_Tratamiento"] != null)
            {
                CargarDetalle();
            }
        }

        /// <summary>
        /// There is no catch, so a query error leaves Page_Load after the finally closes the
        /// connection. When no row matches, the boxes stay as the markup defines them.
        /// </summary>
        private void CargarDetalle()
        {
            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Detalles_Tratamiento WHERE Id_Detalle_Tratamiento = @Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Detalle_Tratamiento"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    if (dr.Read())
                    {
                        txtIdDetalleTratamiento.Text = dr["Id_Detalle_Tratamiento"].ToString();
                        txtIdTratamiento.Text = dr["Id_Tratamiento"].ToString();
                        txtFrecuencia.Text = dr["Frecuencia"].ToString();
                        txtDuracionDias.Text = dr["Duracion_Dias"].ToString();
                        // The column Instrucciones_Especificas maps to txtInstrucciones, and the
                        // INSERT and UPDATE below use the same pairing.
                        txtInstrucciones.Text = dr["Instrucciones_Especificas"].ToString();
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
            // The id box is not required for add, since the INSERT lists no Id_Detalle_Tratamiento
            // column and never reads it.
            if (string.IsNullOrWhiteSpace(txtIdTratamiento.Text) ||
                string.IsNullOrWhiteSpace(txtFrecuencia.Text) ||
                string.IsNullOrWhiteSpace(txtDuracionDias.Text) ||
                string.IsNullOrWhiteSpace(txtInstrucciones.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("INSERT INTO Detalles_Tratamiento (Id_Tratamiento, Frecuencia, Duracion_Dias, Instrucciones_Especificas) VALUES (@IdTratamiento, @Frecuencia, @Duracion, @Instrucciones)", conexion.conectar))
                {
                    // Id_Tratamiento is sent as the typed text. The code does not check that it
                    // names an existing treatment, and any rejection by the database arrives as an
                    // exception in the catch.
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@Frecuencia", txtFrecuencia.Text);
                    // Convert.ToInt32 allows surrounding whitespace: "14" and " 14 " both become
                    // 14. "14.5" or "abc" throw FormatException, and a value beyond Int32 throws
                    // OverflowException. Either exception happens after AbrirConexion, so the
                    // catch reports it and finally still closes the connection.
                    cmd.Parameters.AddWithValue("@Duracion", Convert.ToInt32(txtDuracionDias.Text));
                    cmd.Parameters.AddWithValue("@Instrucciones", txtInstrucciones.Text);
                    cmd.ExecuteNonQuery();
                    lblMensaje.Text = "✅ Detalle de tratamiento agregado con éxito.";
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
            // Unlike add, update also requires the id box, because that value selects the row in
            // the WHERE clause.
            if (string.IsNullOrWhiteSpace(txtIdDetalleTratamiento.Text) ||
                string.IsNullOrWhiteSpace(txtIdTratamiento.Text) ||
                string.IsNullOrWhiteSpace(txtFrecuencia.Text) ||
                string.IsNullOrWhiteSpace(txtDuracionDias.Text) ||
                string.IsNullOrWhiteSpace(txtInstrucciones.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("UPDATE Detalles_Tratamiento SET Id_Tratamiento=@IdTratamiento, Frecuencia=@Frecuencia, Duracion_Dias=@Duracion, Instrucciones_Especificas=@Instrucciones WHERE Id_Detalle_Tratamiento=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdDetalleTratamiento.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);
                    cmd.Parameters.AddWithValue("@Frecuencia", txtFrecuencia.Text);
                    // Same integer parsing as in add. A bad duration throws before
                    // ExecuteNonQuery, so no row changes.
                    cmd.Parameters.AddWithValue("@Duracion", Convert.ToInt32(txtDuracionDias.Text));
                    cmd.Parameters.AddWithValue("@Instrucciones", txtInstrucciones.Text);
                    // filas counts the rows the UPDATE changed. Zero means no detail had that id
                    // and shows the orange warning.
                    int filas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filas > 0 ? "✅ Detalle de tratamiento actualizado." : "⚠️ No se encontró ningún detalle con ese ID.";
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
            // Only the id is needed to delete; the other boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdDetalleTratamiento.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                using (SqlCommand cmd = new SqlCommand("DELETE FROM Detalles_Tratamiento WHERE Id_Detalle_Tratamiento=@Id", conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdDetalleTratamiento.Text);
                    // Zero affected rows means the id matched nothing. Either way the boxes keep
                    // their values.
                    int filas = cmd.ExecuteNonQuery();
                    if (filas > 0)
                    {
                        lblMensaje.Text = "🗑️ Detalle de tratamiento eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún detalle con ese ID.";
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
            // Ends the response and redirects to DetalleDoc.aspx without saving the form.
            Response.Redirect("DetalleDoc.aspx");
        }
    }
}
