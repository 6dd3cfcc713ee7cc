/*
 * Maintains Expediente records. The add, update and delete handlers each build a fresh
 * Modelo.Expedientes and call crear, actualizar or borrar. On a positive result they pass
 * grid_Expediente back to the model and raise a SweetAlert message. Selecting a row copies its
 * cells into the text boxes and reveals btnActualizar, which writes them back under the grid's
 * SelectedValue.
 */
using System;
using System.Collections.Generic; // Necesario para List<string>
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls; // Necesario para GridView, Button, Label, etc.
using Modelo;

namespace TeltaLin
{
    public partial class Expediente : System.Web.UI.Page
    {
        /// <summary>
        /// Null at the start of each request, because every request gets a new page object, so
        /// handlers assign it before use.
        /// </summary>
        private Modelo.Expedientes expedientes;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks don't rebind the grid here; the handlers rebind it only after a successful
            // change.
            if (!IsPostBack)
            {
                expedientes = new Modelo.Expedientes();
                expedientes.grid_Expediente(grid_Expediente);

            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Lista para almacenar los campos incompletos
            List<string> camposFaltantes = new List<string>();

            // Verificar cada campo
            if (string.IsNullOrWhiteSpace(txtHistorial_Clinico.Text))
            {
                camposFaltantes.Add("Historial_Clinico");
            }
            if (string.IsNullOrWhiteSpace(txtId_Paciente.Text))
            {
                camposFaltantes.Add("Id_Paciente");
            }
            if (string.IsNullOrWhiteSpace(txtId_Medico.Text))
            {
                camposFaltantes.Add("Id_Medico");
            }

            // Si hay campos faltantes, mostrar alerta
            if (camposFaltantes.Count > 0)
            {
                // Names follow the order of the checks, so a blank Historial_Clinico and Id_Medico
                // give "Historial_Clinico, Id_Medico".
                string campos = string.Join(", ", camposFaltantes);
                string script = $"Swal.fire({{ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: {campos}' }});";
                // The true argument wraps the script in script tags, and Swal must be defined in
                // the browser for it to run.
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                return;
            }

            // Si todos los campos están completos, insertar en la BD
            expedientes = new Modelo.Expedientes();
            // && stops at the first failed parse, so idMedico is only used in the true branch. Any
            // non-numeric id, such as "7a", gives 0 without calling crear.
            int resultado = int.TryParse(txtId_Paciente.Text, out int idPaciente) && int.TryParse(txtId_Medico.Text, out int idMedico) ? expedientes.crear(
                txtHistorial_Clinico.Text,
                idPaciente,
                idMedico
            ) : 0;

            if (resultado > 0)
            {
                // Repeats the call Page_Load makes, since postbacks don't rebind the grid.
                expedientes.grid_Expediente(grid_Expediente);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del expediente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el expediente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        /// <summary>
        /// Cells 3 to 5 follow the grid's column order, so moving columns means changing these
        /// indexes. GridView renders an empty cell as &amp;nbsp;, which is stripped from
        /// Historial_Clinico so the box ends up empty.
        /// </summary>
        protected void grid_Expediente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mostrar los datos de la fila seleccionada
            txtHistorial_Clinico.Text = grid_Expediente.SelectedRow.Cells[3].Text.Replace("&nbsp;", "");
            // Historial_Clinico
            txtId_Paciente.Text = grid_Expediente.SelectedRow.Cells[4].Text;
            // Id_Paciente
            txtId_Medico.Text = grid_Expediente.SelectedRow.Cells[5].Text;
            // Id_Medico
            btnActualizar.Visible = true;

        }
        protected void grid_Expediente_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            expedientes = new Modelo.Expedientes();
            // e.Keys holds the row's data-key values, so Id_Expediente must be a data key of the
            // grid. A missing key is null, and Convert.ToInt32 turns that into 0.
            int resultado = expedientes.borrar(Convert.ToInt32(e.Keys["Id_Expediente"]));

            if (resultado > 0)
            {
                expedientes.grid_Expediente(grid_Expediente);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Se elimino el expediente correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del expediente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            expedientes = new Modelo.Expedientes();
            // SelectedValue is the key of the row chosen in grid_Expediente_SelectedIndexChanged;
            // before any selection it is null and converts to 0. Blank or non-numeric ids fail
            // TryParse, so actualizar is skipped and the result is 0.
            int resultado = int.TryParse(txtId_Paciente.Text, out int idPaciente) && int.TryParse(txtId_Medico.Text, out int idMedico)
                                                  ? expedientes.actualizar(Convert.ToInt32(grid_Expediente.SelectedValue),
                                                    txtHistorial_Clinico.Text,
                                                    idPaciente,
                                                    idMedico) : 0;
            if (resultado > 0)
            {
                expedientes.grid_Expediente(grid_Expediente);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Actualizacion del consultorio exitosa' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion del consultorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
    }
}
