/*
 * Edits one row of ResultadoLaboratorio at a time through text boxes, using the SQL connection
 * kept in a ConexionBD field. A first request with IdResultado in its query string runs
 * CargarResultado, which copies the stored row into the boxes. Later postbacks rely on view state
 * to keep whatever the user typed. Add inserts the five data boxes, Update rewrites the row keyed
 * by txtIdResultado, and Delete removes that row. Each one opens the connection, runs one
 * parameterized command, writes a colored status into lblMensaje and closes the connection in
 * finally, while Return just leaves for ResultadoDoc1.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using Modelo;

namespace TeltaLin
{
    public partial class ForResultadoLaboratorio : System.Web.UI.Page
    {
        /// <summary>
        /// Created with each page instance, so each request has its own. Every handler opens it and
        /// closes it in finally before returning.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // This loads on the first request only. Button handlers run after Page_Load, so a
            // reload on postback would replace the user's edits with the stored row before an
            // update could read them.
            if (!IsPostBack && Request.QueryString["IdResultado"] != null)
            {
                CargarResultado();
            }
        }

        /// <summary>
        /// No catch here, so a failed query or date conversion propagates out of the page after
        /// finally closes the connection. An unmatched key just leaves every box empty, with no
        /// message.
        /// </summary>
        private void CargarResultado()
        {
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM ResultadoLaboratorio WHERE IdResultado = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    // The key travels as a bound parameter taken straight from the query string.
                    // It is not concatenated into the SQL.
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdResultado"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // The form shows only the first row the reader returns.
                    if (dr.Read())
                    {
                        txtIdResultado.Text = dr["IdResultado"].ToString();
                        txtTipoEstudio.Text = dr["TipoEstudio"].ToString();
                        txtResultado.Text = dr["Resultado"].ToString();
                        // Keeps only the date part as yyyy-MM-dd, the same text that update and
                        // insert later send back as @Fecha.
                        txtFecha.Text = Convert.ToDateTime(dr["Fecha"]).ToString("yyyy-MM-dd");
                        txtIdPaciente.Text = dr["IdPaciente"].ToString();
                        txtIdLaboratorista.Text = dr["IdLaboratorista"].ToString();
                    }
                    // The reader is closed here, inside the command's using block, before the
                    // connection is closed.
                    dr.Close();
                }
            }
            finally
            {
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Builds a new row from five boxes. The key box is not used, so whatever it shows has no
        /// effect on the insert.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTipoEstudio.Text) || string.IsNullOrWhiteSpace(txtResultado.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) || string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdLaboratorista.Text))
            {
                // IsNullOrWhiteSpace treats blanks like "   " as missing, but valid values are
                // sent without trimming. The early return skips opening the connection.
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"INSERT INTO ResultadoLaboratorio (TipoEstudio, Resultado, Fecha, IdPaciente, IdLaboratorista) 
                                 VALUES (@TipoEstudio, @Resultado, @Fecha, @IdPaciente, @IdLaboratorista)";

                // All five values are bound as strings, and the server converts them to the column
                // types of Fecha, IdPaciente and IdLaboratorista. A value such as "abc" for
                // IdPaciente fails there, and the catch reports it.
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@TipoEstudio", txtTipoEstudio.Text);
                    cmd.Parameters.AddWithValue("@Resultado", txtResultado.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdLaboratorista", txtIdLaboratorista.Text);
                    // The row count is ignored, so success is assumed whenever no exception is
                    // thrown. The new key is not fetched, so txtIdResultado is left unchanged.
                    cmd.ExecuteNonQuery();
                }

                lblMensaje.Text = "✅ Resultado agregado con éxito.";
                lblMensaje.ForeColor = System.Drawing.Color.Green;
            }
            catch (Exception ex)
            {
                // The user sees the raw exception message. Nothing else records the failure.
                lblMensaje.Text = "❌ Error: " + ex.Message;
                lblMensaje.ForeColor = System.Drawing.Color.Red;
            }
            finally
            {
                // Closes the connection on every path through the try, including a caught error.
                conexion.CerrarConexion();
            }
        }

        /// <summary>
        /// Validation here is the same five-field check as adding. The row to change is named by
        /// txtIdResultado, which CargarResultado fills from the query string.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtTipoEstudio.Text) || string.IsNullOrWhiteSpace(txtResultado.Text) ||
                string.IsNullOrWhiteSpace(txtFecha.Text) || string.IsNullOrWhiteSpace(txtIdPaciente.Text) ||
                string.IsNullOrWhiteSpace(txtIdLaboratorista.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = @"UPDATE ResultadoLaboratorio 
                                 SET TipoEstudio=@TipoEstudio, Resultado=@Resultado, Fecha=@Fecha, IdPaciente=@IdPaciente, IdLaboratorista=@IdLaboratorista
                                 WHERE IdResultado=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdResultado.Text);
                    cmd.Parameters.AddWithValue("@TipoEstudio", txtTipoEstudio.Text);
                    cmd.Parameters.AddWithValue("@Resultado", txtResultado.Text);
                    cmd.Parameters.AddWithValue("@Fecha", txtFecha.Text);
                    cmd.Parameters.AddWithValue("@IdPaciente", txtIdPaciente.Text);
                    cmd.Parameters.AddWithValue("@IdLaboratorista", txtIdLaboratorista.Text);
                    // filas is the number of rows the UPDATE touched. If the key matches nothing,
                    // filas is 0 and the orange-red "not found" text appears, with no exception.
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

        /// <summary>
        /// Deleting needs nothing but the key. The data boxes are left as they are, so the removed
        /// row's values stay on screen.
        /// </summary>
        protected void btnBorrar_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtIdResultado.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de resultado válido antes de eliminar.";
                lblMensaje.ForeColor = System.Drawing.Color.Red;
                return;
            }

            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM ResultadoLaboratorio WHERE IdResultado = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdResultado.Text);
                    // One matched row gives 1 and the green message, and no match gives 0 and the
                    // warning. A delete the server rejects throws and lands in the catch.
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
            // Leaves without saving. The redirect ends this response, so the box contents are not
            // kept.
            Response.Redirect("ResultadoDoc1.aspx");
        }
    }
}
