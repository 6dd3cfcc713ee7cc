/*
 * Maintains rows of the Laboratorista table, which hold a name, email and phone, from a Web Forms
 * page. A first request that carries IdLaboratorista fills the boxes through CargarLaboratorista.
 * The add, update and delete handlers each open the shared ConexionBD, run one parameterized
 * command from the current box values, report the result in lblMensaje, and close the connection
 * in finally. btnRegresar_Click goes back to LaboratoristaAdmin.aspx.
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
    public partial class ForLaboratorista : System.Web.UI.Page
    {
        /// <summary>
        /// One instance per page object, so one per request. It is opened and closed around each
        /// single command.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Skipped on postback, so values the user edited are not replaced by the stored row.
            // Without the query value the form starts empty for an insert.
            if (!IsPostBack && Request.QueryString["IdLaboratorista"] != null)
            {
                CargarLaboratorista();
            }
        }

        private void CargarLaboratorista()
        {
            // There is no catch, so a database failure here escapes Page_Load; the finally still
            // closes the connection.
            try
            {
                conexion.AbrirConexion();
                string query = "SELECT * FROM Laboratorista WHERE IdLaboratorista = @Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", Request.QueryString["IdLaboratorista"]);
                    SqlDataReader dr = cmd.ExecuteReader();
                    // If no row matches, the boxes are left untouched. NULL columns become empty
                    // strings through ToString.
                    if (dr.Read())
                    {
                        txtIdLaboratorista.Text = dr["IdLaboratorista"].ToString();
                        txtNombre.Text = dr["Nombre"].ToString();
                        txtCorreo.Text = dr["Correo"].ToString();
                        txtTelefono.Text = dr["Telefono"].ToString();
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
        /// txtIdLaboratorista is neither required nor inserted, so the new row's ID does not come
        /// from the form. The box is not updated after the insert either.
        /// </summary>
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // All three boxes must contain non-whitespace text; otherwise no connection is opened.
            // Correo and Telefono get no format check here.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de agregar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "INSERT INTO Laboratorista (Nombre, Correo, Telefono) VALUES (@Nombre, @Correo, @Telefono)";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    // The affected-row count is ignored; success is assumed whenever no exception
                    // is thrown.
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
            // The ID box is not validated here. The row updated is whichever one
            // txtIdLaboratorista names at the moment of the click.
            if (string.IsNullOrWhiteSpace(txtNombre.Text) ||
                string.IsNullOrWhiteSpace(txtCorreo.Text) ||
                string.IsNullOrWhiteSpace(txtTelefono.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, complete todos los campos antes de actualizar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "UPDATE Laboratorista SET Nombre=@Nombre, Correo=@Correo, Telefono=@Telefono  WHERE IdLaboratorista=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdLaboratorista.Text);
                    cmd.Parameters.AddWithValue("@Nombre", txtNombre.Text);
                    cmd.Parameters.AddWithValue("@Correo", txtCorreo.Text);
                    cmd.Parameters.AddWithValue("@Telefono", txtTelefono.Text);
                    // A count of 0 means no row had that ID. It gives the orange-red message
                    // rather than going to the catch.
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
            // Only the ID is needed to delete; the name, email and phone boxes play no part.
            if (string.IsNullOrWhiteSpace(txtIdLaboratorista.Text))
            {
                lblMensaje.Text = "⚠️ Por favor, seleccione o ingrese un ID de resultado válido antes de eliminar.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            try
            {
                conexion.AbrirConexion();
                string query = "DELETE FROM Laboratorista WHERE IdLaboratorista=@Id";
                using (SqlCommand cmd = new SqlCommand(query, conexion.conectar))
                {
                    cmd.Parameters.AddWithValue("@Id", txtIdLaboratorista.Text);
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
                // Failures are shown in the label instead of propagating, and the finally below
                // still closes the connection.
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
            Response.Redirect("LaboratoristaAdmin.aspx");
        }
    }
}
