/*
 * Edits one Antecedentes row. When opened with Id_Antecedente in the query string,
 * CargarAntecedente fills the text boxes from that row, and the add, update and delete buttons
 * write the boxes back with parameterized SQL. Each database method opens the shared ConexionBD
 * inside try and closes it in finally. The button handlers report results through lblMensaje's
 * text and color, while CargarAntecedente has no catch and lets errors propagate. Box values go to
 * SQL Server as strings, leaving type conversion to the server.
 */
using System;
using System.Web.UI;
using System.Data.SqlClient;
using Modelo;
using System.Drawing;

namespace TeltaLin
{
   
    public partial class ForAntecedente : System.Web.UI.Page
    {
        /// <summary>
        /// Opened and closed around each query on this page.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading only on the first request keeps posted-back edits from being overwritten by
            // the stored row.
            if (!IsPostBack && Request.QueryString["Id_Antecedente"] != null)
            {
                CargarAntecedente();
            }
        }

        private void CargarAntecedente()
        {
            try
            {
                conexion.AbrirConexion();

                using (SqlCommand cmd = new SqlCommand("SELECT * FROM Antecedentes WHERE Id_Antecedente = @Id", conexion.conectar))
                {
                    // The raw query-string text becomes the parameter, and SQL Server converts it.
                    // A conversion error propagates, since this method has no catch.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["Id_Antecedente"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // Only the first matching row is read; with no match, the boxes keep what they
                    // already held.
                    if (dr.Read())
                    {
                        txtIdAntecedente.Text = dr["Id_Antecedente"].ToString();
                        txtIdExpediente.Text = dr["Id_Expediente"].ToString();
                        txtTipo.Text = dr["Tipo"].ToString();
                        txtDescripcion.Text = dr["Descripcion"].ToString();
                        txtGravedad.Text = dr["Gravedad"].ToString();
                        // yyyy-MM-dd does not depend on the server's culture, and it is the text
                        // the buttons later send back as @Fecha.
                        txtFechaRegistro.Text = Convert.ToDateTime(dr["Fecha_Registro"]).ToString("yyyy-MM-dd");
                    }
                    // The reader is closed before finally closes the connection.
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
            // 🔹 Validación: campos vacíos
            if (string.IsNullOrWhiteSpace(txtIdExpediente.Text) ||
                string.IsNullOrWhiteSpace(txtTipo.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtGravedad.Text) ||
                string.IsNullOrWhiteSpace(txtFechaRegistro.Text))
            {
                // txtIdAntecedente isn't required here because the INSERT leaves Id_Antecedente
                // out of its column list.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Antecedentes (Id_Expediente, Tipo, Descripcion, Gravedad, Fecha_Registro) " +
                               "VALUES (@IdExpediente, @Tipo, @Descripcion, @Gravedad, @Fecha)";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // String values become nvarchar parameters. An id or date the server can't
                    // convert throws and lands in the catch below.
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    cmd.Parameters.AddWithValue("@Tipo", txtTipo.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@Gravedad", txtGravedad.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFechaRegistro.Text);

                    cmd.ExecuteNonQuery();
                }

                // The boxes aren't cleared, so pressing Agregar again inserts a second row with
                // the same values.
                lblMensaje.Text = "✅ Antecedente agregado con éxito.";
                lblMensaje.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // Any exception in the try block, including one from opening the connection, is
                // shown here; finally still closes the connection.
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
            // 🔹 Validación: campos vacíos
            if (string.IsNullOrWhiteSpace(txtIdAntecedente.Text) ||
                string.IsNullOrWhiteSpace(txtIdExpediente.Text) ||
                string.IsNullOrWhiteSpace(txtTipo.Text) ||
                string.IsNullOrWhiteSpace(txtDescripcion.Text) ||
                string.IsNullOrWhiteSpace(txtGravedad.Text) ||
                string.IsNullOrWhiteSpace(txtFechaRegistro.Text))
            {
                // Update also needs the key. Every non-key column is rewritten from the boxes, so
                // they must hold the full record, as CargarAntecedente leaves them.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Antecedentes SET " +
                               "Id_Expediente=@IdExpediente, " +
                               "Tipo=@Tipo, Descripcion=@Descripcion, Gravedad=@Gravedad, Fecha_Registro=@Fecha " +
                               "WHERE Id_Antecedente=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdAntecedente.Text);
                    cmd.Parameters.AddWithValue("@IdExpediente", txtIdExpediente.Text);
                    cmd.Parameters.AddWithValue("@Tipo", txtTipo.Text);
                    cmd.Parameters.AddWithValue("@Descripcion", txtDescripcion.Text);
                    cmd.Parameters.AddWithValue("@Gravedad", txtGravedad.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFechaRegistro.Text);

                    // ExecuteNonQuery returns the number of affected rows. A count of 0 means no
                    // row has that Id_Antecedente, and it is shown in OrangeRed rather than
                    // treated as an error.
                    int filasAfectadas = cmd.ExecuteNonQuery();
                    lblMensaje.Text = filasAfectadas > 0 ? "✅ Antecedente actualizado." : "⚠️ No se encontró ningún antecedente con ese ID.";
                    lblMensaje.ForeColor = filasAfectadas > 0 ? System.Drawing.Color.Green : System.Drawing.Color.OrangeRed;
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
            // 🔹 Validación: ID vacío
            if (string.IsNullOrWhiteSpace(txtIdAntecedente.Text))
            {
                // Delete needs only the key; the other boxes are neither checked nor cleared.
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de antecedente válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Antecedentes WHERE Id_Antecedente=@Id";

                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdAntecedente.Text);
                    // A count of 0 is reported as not found; only exceptions reach the catch.
                    int filasAfectadas = cmd.ExecuteNonQuery();

                    if (filasAfectadas > 0)
                    {
                        lblMensaje.Text = "🗑️ Antecedente eliminado.";
                        lblMensaje.ForeColor = System.Drawing.Color.Green;
                    }
                    else
                    {
                        lblMensaje.Text = "⚠️ No se encontró ningún antecedente con ese ID.";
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
            // Leaves without saving, so any box contents not yet submitted are dropped.
            Response.Redirect("AntecedentesDoc.aspx");
        }


    }
}
