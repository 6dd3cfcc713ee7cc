/*
 * Manages patient records through Modelo.Nuevo_Paciente. grid_Paciente_Nuevo lists the patients,
 * seven text boxes feed add and update, and grid commands select or delete a row. Each handler
 * creates its own Nuevo_Paciente before use. Adding runs server checks in order (required fields,
 * then phone, then birth date) and stops at the first failing group with a SweetAlert dialog. A
 * positive return from crear, actualizar or borrar counts as success and triggers a grid rebind.
 */
using Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace TeltaLin
{
    public partial class Paciente_Nuevo : System.Web.UI.Page
    {
        /// <summary>
        /// Null at the start of each request; every handler assigns it before calling the model.
        /// </summary>
        private Nuevo_Paciente nuevo_paciente;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binds only on the first GET; later the grid keeps its rows across postbacks and is
            // rebound only after a successful change.
            if (!IsPostBack)
            {
                nuevo_paciente = new Nuevo_Paciente();
                nuevo_paciente.grid_Paciente_Nuevo(grid_Paciente_Nuevo);
            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Validar campos obligatorios
            List<string> camposFaltantes = new List<string>();
            // Whitespace-only input counts as blank. The labels collected here are joined into one
            // message, for example "Sexo, Correo".
            if (string.IsNullOrWhiteSpace(txtNombre.Text)) camposFaltantes.Add("Nombre");
            if (string.IsNullOrWhiteSpace(txtApellido_P.Text)) camposFaltantes.Add("Apellido Paterno");
            if (string.IsNullOrWhiteSpace(txtApellido_M.Text)) camposFaltantes.Add("Apellido Materno");
            if (string.IsNullOrWhiteSpace(txtFecha_Nacimiento.Text)) camposFaltantes.Add("Fecha de Nacimiento");
            if (string.IsNullOrWhiteSpace(txtSexo.Text)) camposFaltantes.Add("Sexo");
            if (string.IsNullOrWhiteSpace(txtTelefono.Text)) camposFaltantes.Add("Teléfono");
            if (string.IsNullOrWhiteSpace(txtCorreo.Text)) camposFaltantes.Add("Correo");

            if (camposFaltantes.Count > 0)
            {
                string camposTexto = string.Join(", ", camposFaltantes);
                string script = $"Swal.fire({{ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: {camposTexto}' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                return;
            }

            // Validar teléfono
            if (txtTelefono.Text.Length != 10 || !txtTelefono.Text.All(char.IsDigit))
            {
                // For example "5512345678" passes, "55 1234 5678" fails on length, and
                // "55123456ab" fails the digit check.
                string scriptTelefono = "Swal.fire({ icon: 'error', title: 'Teléfono inválido', text: 'El número de teléfono debe contener exactamente 10 dígitos numéricos.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "TelefonoInvalido", scriptTelefono, true);
                return;
            }

            // Validar que la fecha sea válida y no sea mayor a hoy
            if (!DateTime.TryParse(txtFecha_Nacimiento.Text, out DateTime fechaNac))
            {
                // DateTime.TryParse reads the text using the server's current culture, so how an
                // ambiguous date such as "03/04/1990" is read depends on that setting.
                string scriptFechaInvalida = "Swal.fire({ icon: 'error', title: 'Fecha inválida', text: 'La fecha de nacimiento ingresada no es válida.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "FechaInvalida", scriptFechaInvalida, true);
                return;
            }

            // DateTime.Today is the current date at midnight, so a birth date of today passes and
            // tomorrow's is rejected.
            if (fechaNac > DateTime.Today)
            {
                string scriptFuturo = "Swal.fire({ icon: 'error', title: 'Fecha inválida', text: 'La fecha de nacimiento no puede ser mayor a la fecha actual.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "FechaFutura", scriptFuturo, true);
                return;
            }

            //Modelo
            nuevo_paciente = new Nuevo_Paciente();
            // crear receives the birth date as the original text, not the parsed fechaNac, so it
            // gets whatever format the box held.
            var res = nuevo_paciente.crear(
                txtNombre.Text,
                txtApellido_P.Text,
                txtApellido_M.Text,
                txtFecha_Nacimiento.Text,
                txtSexo.Text,
                txtTelefono.Text,
                txtCorreo.Text
            );

            // Only a positive result counts as success; rebinding then shows the new row.
            if (res > 0)
            {
                nuevo_paciente.grid_Paciente_Nuevo(grid_Paciente_Nuevo);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del paciente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el paciente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }


        protected void grid_Paciente_Nuevo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cells are read by position, 3 through 9, so these indexes must match the grid's
            // column order. Where Replace is applied, GridView's "&nbsp;" placeholder for an empty
            // cell becomes empty text.
            txtNombre.Text = grid_Paciente_Nuevo.SelectedRow.Cells[3].Text;
            txtApellido_P.Text = grid_Paciente_Nuevo.SelectedRow.Cells[4].Text;
            txtApellido_M.Text = grid_Paciente_Nuevo.SelectedRow.Cells[5].Text.Replace("&nbsp;", "");

            // Convertir a formato valido para el input date
            DateTime fecha = Convert.ToDateTime(grid_Paciente_Nuevo.SelectedRow.Cells[6].Text);
            // For example, a cell holding March 15, 1990 becomes "1990-03-15". The cell text
            // itself is parsed with the server's culture.
            txtFecha_Nacimiento.Text = fecha.ToString("yyyy-MM-dd");

            txtSexo.Text = grid_Paciente_Nuevo.SelectedRow.Cells[7].Text.Replace("&nbsp;", "");
            txtTelefono.Text = grid_Paciente_Nuevo.SelectedRow.Cells[8].Text.Replace("&nbsp;", "");
            txtCorreo.Text = grid_Paciente_Nuevo.SelectedRow.Cells[9].Text.Replace("&nbsp;", "");
            // Reveals the update button; btnActualizar_Click then uses the grid's SelectedValue to
            // know which patient to change.
            btnActualizar.Visible = true;
        }

        protected void grid_Paciente_Nuevo_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            nuevo_paciente = new Nuevo_Paciente();
            // Id_Paciente comes from the deleted row's data keys, which the grid must declare, and
            // is converted to the integer passed to borrar.
            var res = nuevo_paciente.borrar(Convert.ToInt32(e.Keys["Id_Paciente"]));
            if (res > 0)
            {
                nuevo_paciente.grid_Paciente_Nuevo(grid_Paciente_Nuevo);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Se elimino al paciente correctamente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del paciente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            nuevo_paciente = new Nuevo_Paciente();

            // The id is the selected row's data key; with no row selected, SelectedValue is null
            // and Convert.ToInt32 yields 0. The text boxes go to actualizar as they stand, with
            // the date as yyyy-MM-dd text when it came from a row selection.
            var res = nuevo_paciente.actualizar(
                Convert.ToInt32(grid_Paciente_Nuevo.SelectedValue),
                txtNombre.Text,
                txtApellido_P.Text,
                txtApellido_M.Text,
                txtFecha_Nacimiento.Text,
                txtSexo.Text,
                txtTelefono.Text,
                txtCorreo.Text
            );

            if (res > 0)
            {
                nuevo_paciente.grid_Paciente_Nuevo(grid_Paciente_Nuevo);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Actualizacion de los datos del paciente exitosa' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion de los datos' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
    }
}
