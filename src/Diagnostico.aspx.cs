/*
 * Create, edit and delete page for diagnoses, backed by the Diagnosticos model. Adding checks
 * three required fields, then requires the date to parse and not to be after today, then requires
 * the expediente id to be an int; each failed check stops with its own dialog. Updating applies
 * the same checks in one condition and shows a single failure dialog if any of them fails.
 * Selecting a row fills the form from cells 3 to 5, and deleting uses the "Id_Diagnostico" key.
 * The grid is rebound after each successful write.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class Diagnostico : System.Web.UI.Page
    {
        /// <summary>
        /// A fresh instance is assigned in each handler, so no model state is shared between
        /// events.
        /// </summary>
        private Diagnosticos diagnosticos;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is loaded from the model only on the first request.
            if (!IsPostBack)
            {
                diagnosticos = new Diagnosticos();
                diagnosticos.grid_Diagnostico(grid_Diagnostico);
            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Crear una lista para almacenar los campos vacíos
            List<string> camposVacios = new List<string>();

            // Verificar cada campo individualmente
            if (string.IsNullOrWhiteSpace(txtDescripcion.Text)) camposVacios.Add("Descripcion");
            // A value of only spaces counts as blank; names are added in check order.
            if (string.IsNullOrWhiteSpace(txtFecha.Text)) camposVacios.Add("Fecha");
            if (string.IsNullOrWhiteSpace(txtId_Expediente.Text)) camposVacios.Add("Id_Expediente");

            // Si hay campos vacíos, mostrar el mensaje de error con los campos que falta
            if (camposVacios.Count > 0)
            {
                // For example, blank Fecha and Id_Expediente produce "Fecha, Id_Expediente".
                string mensaje = string.Join(", ", camposVacios);
                string script = "Swal.fire({ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: " + mensaje + "' });";
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                // Returning here means the date and id checks below run only when every field has
                // text.
                return;  // No continúa si faltan campos
            }

            // The parsed value is used only for the checks that follow.
            DateTime fechaCita;
            // Validacion Fecha
            if (!DateTime.TryParse(txtFecha.Text, out fechaCita))
            {
                // DateTime.TryParse uses the server's current culture, so whether "31/12/2023"
                // parses depends on that culture.
                string script = "Swal.fire({ icon: 'error', title: 'Fecha inválida', text: 'La fecha de nacimiento ingresada no es válida.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "FechaInvalida", script, true);
                return;
            }
            // La fecha no puede ser futura
            if (fechaCita > DateTime.Today)
            {
                // DateTime.Today is midnight, so any date up to today passes. Input that includes
                // a time later than midnight today, such as today at 10:00, counts as later and is
                // rejected.
                string script = "Swal.fire({ icon: 'error', title: 'Fecha inválida', text: 'La fecha de nacimiento no puede ser mayor a la fecha actual.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "FechaFutura", script, true);
                return;
            }

            // The condition below short-circuits, so crear is called only when the id parses as an
            // int.
            diagnosticos = new Diagnosticos();

            // Llamamos a la función crear y manejamos la respuesta
            if (int.TryParse(txtId_Expediente.Text, out int idExpediente) && diagnosticos.crear(txtDescripcion.Text, txtFecha.Text, idExpediente) > 0)
            {
                // The model receives txtFecha.Text as typed, not the parsed fechaCita; the parsing
                // above only gates the call.
                diagnosticos.grid_Diagnostico(grid_Diagnostico);

                // Mensaje de éxito
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del paciente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                // Mensaje de error
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el paciente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_Diagnostico_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Descripcion has "&nbsp;" stripped. Fecha and Id_Expediente are copied exactly
            // as the grid rendered them.
            txtDescripcion.Text = grid_Diagnostico.SelectedRow.Cells[3].Text.Replace("&nbsp;", "");
            txtFecha.Text = grid_Diagnostico.SelectedRow.Cells[4].Text;
            txtId_Expediente.Text = grid_Diagnostico.SelectedRow.Cells[5].Text;
            // The update button is shown once a row is selected, since its handler reads
            // SelectedValue.
            btnActualizar.Visible = true;
        }

        protected void grid_Diagnostico_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            diagnosticos = new Diagnosticos();

            // "Id_Diagnostico" must be one of the grid's DataKeyNames, or the lookup yields null
            // and converts to 0.
            if (diagnosticos.borrar(Convert.ToInt32(e.Keys["Id_Diagnostico"])) > 0)
            {
                diagnosticos.grid_Diagnostico(grid_Diagnostico);

                // Mensaje de éxito
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Se elimino el expediente correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                // Mensaje de error
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del expediente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // With no row selected, SelectedValue is null and Convert.ToInt32 passes 0 as the id.
            diagnosticos = new Diagnosticos();

            {
                // Las mismas validaciones que al agregar: descripción, fecha válida y no futura, id numérico
                if (!string.IsNullOrWhiteSpace(txtDescripcion.Text) && DateTime.TryParse(txtFecha.Text, out DateTime fecha) && fecha <= DateTime.Today
                    && int.TryParse(txtId_Expediente.Text, out int idExpediente)
                    && diagnosticos.actualizar(Convert.ToInt32(grid_Diagnostico.SelectedValue), txtDescripcion.Text, txtFecha.Text, idExpediente) > 0)
                {
                    // Reached only when every check passes and actualizar returns above zero;
                    // rebinding shows the edited row.
                    diagnosticos.grid_Diagnostico(grid_Diagnostico);

                    // Mensaje de éxito
                    string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Actualizacion del consultorio exitosa' });";
                    ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
                }
                else
                {
                    // Mensaje de error
                    string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion del consultorio' });";
                    // A single dialog covers every failed check, so the user is not told which one
                    // failed.
                    ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
                }
            }
        }
    }
}
