/*
 * Edits one Pago row. On the first GET that carries an IdPago query value, it fills five text
 * boxes from that row. The button handlers run a parameterized INSERT, UPDATE or DELETE built from
 * the boxes' text. Each database path opens the shared conexion before building its SqlCommand on
 * conexion.conectar and closes it in a finally block. Results appear in lblMensaje: green for
 * success, OrangeRed when no row matched, red for missing input or errors.
 */
using Modelo;
using System;
using System.Data.SqlClient;
using System.Drawing;

namespace TeltaLin
{
    public partial class ForPago : System.Web.UI.Page
    {
        /// <summary>
        /// Lives for one request, like the page object; each handler opens and closes it around its
        /// own command.
        /// </summary>
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loads only on a first GET carrying IdPago. On a postback the boxes keep their posted
            // text, which the click handlers then read; reloading here would overwrite those edits
            // first.
            if (!IsPostBack && Request.QueryString["IdPago"] != null)
            {
                CargarPago();
            }
        }

        private void CargarPago()
        {
            // No catch: a failure here propagates out of Page_Load after the finally closes the
            // connection.
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Pago WHERE IdPago = @Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdPago"]);
                    SqlDataReader dr = cmd.ExecuteReader();

                    if (dr.Read())
                    {
                        txtIdPago.Text = dr["IdPago"].ToString();
                        // Monto uses plain ToString, so its text follows the value's type and the
                        // current culture, and that text is what a later update sends back.
                        txtMonto.Text = dr["Monto"].ToString();
                        // Fecha is shown as yyyy-MM-dd; a NULL Fecha would make Convert.ToDateTime
                        // throw.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                        txtMetodoPago.Text = dr["MetodoPago"].ToString();
                        txtIdTratamiento.Text = dr["IdTratamiento"].ToString();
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
            // Monto, Fecha, MetodoPago and IdTratamiento must be non-blank. txtIdPago is not
            // required because the INSERT does not list IdPago.
            if (string.IsNullOrWhiteSpace(txtMonto.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtMetodoPago.Text) ||
                string.IsNullOrWhiteSpace(txtIdTratamiento.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Pago (Monto, Fecha, MetodoPago, IdTratamiento) VALUES (@Monto, @Fecha, @MetodoPago, @IdTratamiento)";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // Every value, including Monto and IdTratamiento, is sent as text, so any
                    // conversion to the column types happens in the database. A failed conversion
                    // ends in the catch, which shows ex.Message.
                    cmd.Parameters.AddWithValue("@Monto", txtMonto.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@MetodoPago", txtMetodoPago.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);

                    cmd.ExecuteNonQuery();
                }

                // Shown once ExecuteNonQuery returns without throwing; the row count is not
                // checked.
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
            // Same four-field check as btnAgregar_Click; txtIdPago, which picks the row to change,
            // is not part of it.
            if (string.IsNullOrWhiteSpace(txtMonto.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) ||
                string.IsNullOrWhiteSpace(txtMetodoPago.Text) ||
                string.IsNullOrWhiteSpace(txtIdTratamiento.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Pago SET Monto=@Monto, Fecha=@Fecha, MetodoPago=@MetodoPago, IdTratamiento=@IdTratamiento WHERE IdPago=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // Parameters bind by name, so adding @Id before the others is fine even though
                    // it is last in the SQL.
                    cmd.Parameters.AddWithValue("@Id", txtIdPago.Text);
                    cmd.Parameters.AddWithValue("@Monto", txtMonto.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@MetodoPago", txtMetodoPago.Text);
                    cmd.Parameters.AddWithValue("@IdTratamiento", txtIdTratamiento.Text);

                    // A count of 0 means no Pago has that IdPago and is shown in OrangeRed; any
                    // nonzero count shows green.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Resultado actualizado." : "⚠\uFE0F No se encontró ningún resultado con ese ID.";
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
            // Only the ID is needed to delete; the other four boxes are ignored.
            if (string.IsNullOrWhiteSpace(txtIdPago.Text))
            {
                lblMensaje.Text = "⚠\uFE0F Por favor, seleccione o ingrese un ID de resultado válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Pago WHERE IdPago=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdPago.Text);

                    // The affected-row count tells a real deletion (greater than 0) apart from an
                    // ID that matched nothing (0).
                    int filasAfectadas = cmd.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑\uFE0F Resultado eliminado.";
                        lblMensaje.ForeColor = Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠\uFE0F No se encontró ningún resultado con ese ID.";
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
            // Returns to the list without saving.
            Response.Redirect("PagoAdmin.aspx");
        }
    }
}
