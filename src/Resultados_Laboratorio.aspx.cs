/*
 * Records lab results through a grid and a form, using a new Resultados_Laboratorios object for
 * each data operation. On add, every field is validated first, and the first failing check shows a
 * SweetAlert2 error and stops. Selecting a row copies its cells into the form, reformatting the
 * date, and reveals btnActualizar. Update and delete then work on the selected row or the deleted
 * row's key, and a successful change rebinds the grid.
 */
using System;
using System.Text.RegularExpressions;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Resultados_Laboratorio : System.Web.UI.Page
    {
        /// <summary>
        /// Recreated in each handler, because page fields do not survive between requests.
        /// </summary>
        private Resultados_Laboratorios resultados_laboratorios;

        protected void Page_Load(object sender, EventArgs e)
        {
            // The grid is bound on the first request only; later rebinding happens only after a
            // successful change.
            if (!IsPostBack)
            {
                resultados_laboratorios = new Resultados_Laboratorios();
                resultados_laboratorios.grid_Resultados_Laboratorio(grid_Resultados_Laboratorio);
            }
        }

        /// <summary>
        /// Checks run in a fixed order: study type, results, patient ID, laboratorist ID. The
        /// letters pattern accepts ASCII letters, accented vowels, ñ and whitespace, and its +
        /// rejects an empty box. So "Hemograma completo" passes, while "Glucosa 90" fails on its
        /// digits.
        /// </summary>
        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Validar que el campo Tipo Estudio contenga solo letras
            if (!Regex.IsMatch(txtTipo_Estudio.Text, @"^[a-zA-ZáéíóúÁÉÍÓÚñÑ\s]+$"))
            {
                string errorScript = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'El tipo de estudio debe contener solo letras.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "TipoEstudioError", errorScript, true);
                // Returning here means only the first failing field is reported, and nothing is
                // sent to the model.
                return;
            }

            // Validar que el campo Resultados contenga solo letras
            if (!Regex.IsMatch(txtResultados.Text, @"^[a-zA-ZáéíóúÁÉÍÓÚñÑ\s]+$"))
            {
                string errorScript = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Los resultados deben contener solo letras.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ResultadosError", errorScript, true);
                return;
            }

            // Validar que el campo ID Paciente contenga solo números
            if (!int.TryParse(txtId_Paciente.Text, out int idPaciente))
            {
                string errorScript = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'El ID del paciente debe contener solo números.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IdPacienteError", errorScript, true);
                // int.TryParse also fails on numbers outside the int range or with a decimal
                // point, such as "12.5".
                return;
            }

            // Validar que el campo ID Laboratorista contenga solo números
            if (!int.TryParse(txtID_Laboratorista.Text, out int idLaboratorista))
            {
                string errorScript = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'El ID del laboratorista debe contener solo números.' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IdLaboratoristaError", errorScript, true);
                return;
            }

            resultados_laboratorios = new Resultados_Laboratorios();

            // The date is passed as the raw text of txtfecha, and the study type and results are
            // passed untrimmed.
            if (resultados_laboratorios.crear(txtTipo_Estudio.Text, idPaciente, idLaboratorista, txtResultados.Text, txtfecha.Text) > 0)
            {
                // A successful insert refreshes the grid so the new result appears at once.
                resultados_laboratorios.grid_Resultados_Laboratorio(grid_Resultados_Laboratorio);

                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso de los resultados de laboratorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el nuevo resultado de laboratorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_Resultados_Laboratorio_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cells 3 to 7 must follow the grid's column order; cells 0 to 2 are not read.
            txtTipo_Estudio.Text = grid_Resultados_Laboratorio.SelectedRow.Cells[3].Text;
            txtId_Paciente.Text = grid_Resultados_Laboratorio.SelectedRow.Cells[4].Text;
            txtID_Laboratorista.Text = grid_Resultados_Laboratorio.SelectedRow.Cells[5].Text;
            // Removing "&nbsp;" clears the placeholder the grid renders for an empty cell; other
            // encoded characters are left as they are.
            txtResultados.Text = grid_Resultados_Laboratorio.SelectedRow.Cells[6].Text.Replace("&nbsp;", "");

            // Convert.ToDateTime parses the cell with the current culture and throws
            // FormatException if the cell text is not a date.
            DateTime fecha = Convert.ToDateTime(grid_Resultados_Laboratorio.SelectedRow.Cells[7].Text);
            // The date is rewritten in a fixed year-month-day form, so a cell holding the fifth of
            // March of some year becomes "yyyy-03-05" with that year.
            txtfecha.Text = fecha.ToString("yyyy-MM-dd");

            // Only after a selection does the update button appear, because btnActualizar_Click
            // reads the selected row's key.
            btnActualizar.Visible = true;
        }

        protected void grid_Resultados_Laboratorio_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            resultados_laboratorios = new Resultados_Laboratorios();

            // "Id_Resultados" must be one of the grid's DataKeyNames; a missing key converts from
            // null to 0.
            if (resultados_laboratorios.borrar(Convert.ToInt32(e.Keys["Id_Resultados"])) > 0)
            {
                resultados_laboratorios.grid_Resultados_Laboratorio(grid_Resultados_Laboratorio);

                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Se elimino al paciente correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del paciente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            resultados_laboratorios = new Resultados_Laboratorios();

            // Here && is enough, because both out variables are used only inside the same
            // condition after their parsers succeed. Only the two IDs are checked on update, and
            // the text fields and date go through as typed. With no row selected, SelectedValue is
            // null and the key becomes 0.
            if (int.TryParse(txtId_Paciente.Text, out int idPaciente) && int.TryParse(txtID_Laboratorista.Text, out int idLaboratorista)
                && resultados_laboratorios.actualizar(Convert.ToInt32(grid_Resultados_Laboratorio.SelectedValue), txtTipo_Estudio.Text, idPaciente, idLaboratorista, txtResultados.Text, txtfecha.Text) > 0)
            {
                // Rebinding on success shows the edited values in the grid.
                resultados_laboratorios.grid_Resultados_Laboratorio(grid_Resultados_Laboratorio);

                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Actualizacion de los datos del paciente exitosa' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion de los datos' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
    }
}
