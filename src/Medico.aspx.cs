/*
 * Manages doctor records on one page. A grid lists the doctors, the text boxes feed add and
 * update, and grid commands select or delete a row. Every handler builds a fresh Modelo.Medicos
 * and calls one of grid_Medico, crear, actualizar or borrar. A positive return counts as success:
 * the grid is rebound and a SweetAlert success dialog is queued, and anything else queues an error
 * dialog. Selecting a row copies its cells into the text boxes and shows the update button, so a
 * row must be selected before an update.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Medico : System.Web.UI.Page
    {
        /// <summary>
        /// Set only inside each handler; a Web Forms page object lives for one request, so this is
        /// null at the start of every request.
        /// </summary>
        private Modelo.Medicos medicos;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound only on the first GET; on postbacks it keeps its rows through view
            // state and is rebound only after a change succeeds.
            if (!IsPostBack)
            {
                medicos = new Modelo.Medicos();
                medicos.grid_Medico(grid_Medico);
            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Collects the label of every blank field so one dialog can list them all; input made
            // only of whitespace counts as blank.
            System.Collections.Generic.List<string> camposFaltantes = new System.Collections.Generic.List<string>();
            if (string.IsNullOrWhiteSpace(txtNombre.Text)) camposFaltantes.Add("Nombre");
            if (string.IsNullOrWhiteSpace(txtApellido_P.Text)) camposFaltantes.Add("Apellido Paterno");
            if (string.IsNullOrWhiteSpace(txtApellido_M.Text)) camposFaltantes.Add("Apellido Materno");
            if (string.IsNullOrWhiteSpace(txtEspecialidad.Text)) camposFaltantes.Add("Especialidad");
            if (string.IsNullOrWhiteSpace(txtTelefono.Text)) camposFaltantes.Add("Teléfono");
            if (string.IsNullOrWhiteSpace(txtCorreo.Text)) camposFaltantes.Add("Correo");
            if (string.IsNullOrWhiteSpace(txtId_Resultados.Text)) camposFaltantes.Add("Id_Resultados");

            if (camposFaltantes.Count > 0)
            {
                // For example, a blank Nombre and a blank Correo give "Nombre, Correo" in the
                // dialog text.
                string camposTexto = string.Join(", ", camposFaltantes);
                string script = $"Swal.fire({{ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: {camposTexto}' }});";
                // The script is emitted into the returned page and runs when it loads; returning
                // here skips the phone check and the insert.
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                return;
            }

            // Validar teléfono: solo 10 dígitos numéricos
            if (txtTelefono.Text.Length != 10 || !txtTelefono.Text.All(char.IsDigit))
            {
                // Reached for input such as "55-1234-567" (11 characters) or "551234567" (only 9
                // digits).
                string scriptTelefono = "Swal.fire({ icon: 'error', title: 'Teléfono inválido', text: 'El número de teléfono debe contener exactamente 10 dígitos numéricos.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "TelefonoInvalido", scriptTelefono, true);
                return;
            }

            medicos = new Modelo.Medicos();
            // If Id_Resultados is not an integer, for example "12a", crear is never called and res
            // stays 0, so the error dialog appears; the other fields go to crear as typed, without
            // trimming.
            var res = int.TryParse(txtId_Resultados.Text, out int idResultados) ? medicos.crear(
                txtNombre.Text,
                txtApellido_P.Text,
                txtApellido_M.Text,
                txtEspecialidad.Text,
                txtTelefono.Text,
                txtCorreo.Text,
                idResultados
            ) : 0;

            if (res > 0)
            {
                // Rebinding after the insert makes the new row show; otherwise the grid keeps the
                // rows it already had.
                medicos.grid_Medico(grid_Medico);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del medico' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el medico' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_Medico_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cells are read by position, 3 through 9, so these indexes must follow the grid's
            // column order. GridView renders an empty cell as "&nbsp;", and the Replace calls turn
            // that back into empty text.
            txtNombre.Text = grid_Medico.SelectedRow.Cells[3].Text;
            txtApellido_P.Text = grid_Medico.SelectedRow.Cells[4].Text.Replace("&nbsp;", "");
            txtApellido_M.Text = grid_Medico.SelectedRow.Cells[5].Text.Replace("&nbsp;", "");
            txtEspecialidad.Text = grid_Medico.SelectedRow.Cells[6].Text.Replace("&nbsp;", "");
            txtTelefono.Text = grid_Medico.SelectedRow.Cells[7].Text.Replace("&nbsp;", "");
            txtCorreo.Text = grid_Medico.SelectedRow.Cells[8].Text.Replace("&nbsp;", "");
            txtId_Resultados.Text = grid_Medico.SelectedRow.Cells[9].Text.Replace("&nbsp;", "");
            // Reveals the update button; btnActualizar_Click then relies on
            // grid_Medico.SelectedValue still pointing at this row.
            btnActualizar.Visible = true;
        }

        protected void grid_Medico_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            medicos = new Modelo.Medicos();
            // Id_Medico comes from the deleted row's data keys on the grid and is converted to the
            // integer id passed to borrar.
            var res = medicos.borrar(Convert.ToInt32(e.Keys["Id_Medico"]));
            if (res > 0)
            {
                medicos.grid_Medico(grid_Medico);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Se elimino al medico correctamente' }});";
                // Reuses the add path's script keys; only one script is registered per request, so
                // the keys do not clash.
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del medico' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            medicos = new Modelo.Medicos();

            // SelectedValue is the data key of the row picked in grid_Medico_SelectedIndexChanged.
            // With no row selected it is null, and Convert.ToInt32 gives 0. As with adding, a
            // non-integer Id_Resultados skips actualizar and leaves res at 0.
            var res = int.TryParse(txtId_Resultados.Text, out int idResultados) ? medicos.actualizar(
                Convert.ToInt32(grid_Medico.SelectedValue),
                txtNombre.Text,
                txtApellido_P.Text,
                txtApellido_M.Text,
                txtEspecialidad.Text,
                txtTelefono.Text,
                txtCorreo.Text,
                idResultados

            ) : 0;

            if (res > 0)
            {
                medicos.grid_Medico(grid_Medico);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Actualizacion de los datos del medico exitosa' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion de los datos del medico ' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
    }
}
