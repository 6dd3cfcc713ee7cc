/*
 * Administers appointment records through the Modelo.Citas model using one grid and one form.
 * Adding first lists every empty field in an error popup and stops. Otherwise, as with updating,
 * it parses the three ids, calls the model and treats a positive result as success, rebinding the
 * grid. Selecting a row fills the text boxes and shows the update button, whose handler uses that
 * row's key; deleting uses the grid's Id_Cita key.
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
    public partial class Cita : System.Web.UI.Page
    {
        /// <summary>
        /// Set only on first load. Every handler makes a new instance, since each postback runs on
        /// a new page object.
        /// </summary>
        Modelo.Citas citas;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                citas = new Modelo.Citas();
                citas.grid_Cita(grid_Cita);
            }
        }
        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // All missing fields are collected before reporting, so one popup names them together,
            // for example "Fecha, Motivo".
            List<string> camposFaltantes = new List<string>();

            if (string.IsNullOrWhiteSpace(txtFecha.Text)) camposFaltantes.Add("Fecha");
            if (string.IsNullOrWhiteSpace(txtHora.Text)) camposFaltantes.Add("Hora");
            if (string.IsNullOrWhiteSpace(txtMotivo.Text)) camposFaltantes.Add("Motivo");
            if (string.IsNullOrWhiteSpace(txtId_Medico.Text)) camposFaltantes.Add("Id_Medico");
            if (string.IsNullOrWhiteSpace(txtId_Paciente.Text)) camposFaltantes.Add("Id_Paciente");
            if (string.IsNullOrWhiteSpace(txtid_consultorio.Text)) camposFaltantes.Add("id_consultorio");

            if (camposFaltantes.Count > 0)
            {
                string mensaje = string.Join(", ", camposFaltantes);
                // Doubled braces are literal braces in the interpolated string; only {mensaje} is
                // filled in.
                string script = $"Swal.fire({{ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: {mensaje}' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                return;
            }

            citas = new Modelo.Citas();

            string fecha = txtFecha.Text;
            string hora = txtHora.Text;
            string motivo = txtMotivo.Text;


            // Parsing comes before crear in the && chain, so a non-numeric id such as "x1" shows
            // the error popup without touching the model.
            if (int.TryParse(txtId_Medico.Text, out int id_medico) && int.TryParse(txtId_Paciente.Text, out int id_paciente)
                && int.TryParse(txtid_consultorio.Text, out int id_consultorio) && citas.crear(fecha, hora, motivo, id_medico, id_paciente, id_consultorio) > 0)
            {
                citas.grid_Cita(grid_Cita);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del paciente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
               
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el paciente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
        protected void grid_Cita_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cell indices 3 to 8 follow the grid's column order. GridView writes &nbsp; for empty
            // cells; that entity is stripped from Motivo and id_consultorio so an empty value does
            // not come back as it.
            txtFecha.Text = grid_Cita.SelectedRow.Cells[3].Text;
            txtHora.Text = grid_Cita.SelectedRow.Cells[4].Text;
            txtMotivo.Text = grid_Cita.SelectedRow.Cells[5].Text.Replace("&nbsp;", "");
            txtId_Medico.Text = grid_Cita.SelectedRow.Cells[6].Text;
            txtId_Paciente.Text = grid_Cita.SelectedRow.Cells[7].Text;
            txtid_consultorio.Text = grid_Cita.SelectedRow.Cells[8].Text.Replace("&nbsp;", "");

            btnActualizar.Visible = true;
        }
        protected void grid_Cita_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            citas = new Modelo.Citas();
            // e.Keys holds the row's data key values, so Id_Cita must be one of the grid's key
            // names.
            if (citas.borrar(Convert.ToInt32(e.Keys["Id_Cita"])) > 0)
            {
                citas.grid_Cita(grid_Cita);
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
            citas = new Modelo.Citas();
            // SelectedValue is null when no row was selected, and in that case Convert.ToInt32
            // passes 0 as the appointment id.
            if (int.TryParse(txtId_Medico.Text, out int id_medico) && int.TryParse(txtId_Paciente.Text, out int id_paciente) && int.TryParse(txtid_consultorio.Text, out int id_consultorio)
                && citas.actualizar(Convert.ToInt32(grid_Cita.SelectedValue),txtFecha.Text, txtHora.Text, txtMotivo.Text, id_medico, id_paciente, id_consultorio) > 0)
            {
                citas.grid_Cita(grid_Cita);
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
