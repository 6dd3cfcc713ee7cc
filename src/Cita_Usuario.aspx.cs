/*
 * Registers an appointment from six text boxes. The add handler first collects the names of any
 * blank fields and stops with an error dialog if there are any. Otherwise it parses the doctor,
 * patient and office ids as integers and passes them, with date, time and reason, to Citas.crear.
 * Every outcome reaches the user as a SweetAlert dialog registered as a startup script. The other
 * button only redirects to Default.aspx.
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
    public partial class Cita_Usuario : System.Web.UI.Page
    {
        /// <summary>
        /// Assigned only inside the add handler, one new instance per click; page objects are
        /// rebuilt on each request, so nothing carries over between postbacks.
        /// </summary>
        private Citas citas;

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Leaves the form without saving anything typed into it.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Default.aspx");
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Crear una lista para almacenar los campos vacíos
            List<string> camposVacios = new List<string>();

            // Verificar cada campo individualmente
            if (string.IsNullOrWhiteSpace(txtFecha.Text)) camposVacios.Add("Fecha");
            // The order of these checks sets the order of names in the message: blank Hora and
            // Motivo give "Hora, Motivo".
            if (string.IsNullOrWhiteSpace(txtHora.Text)) camposVacios.Add("Hora");
            if (string.IsNullOrWhiteSpace(txtMotivo.Text)) camposVacios.Add("Motivo");
            if (string.IsNullOrWhiteSpace(txtId_Medico.Text)) camposVacios.Add("Id_Medico");
            if (string.IsNullOrWhiteSpace(txtId_Paciente.Text)) camposVacios.Add("Id_Paciente");
            if (string.IsNullOrWhiteSpace(txtid_consultorio.Text)) camposVacios.Add("id_consultorio");

            // Si hay campos vacíos, mostrar el mensaje de error con los campos que falta
            if (camposVacios.Count > 0)
            {
                // For example, ["Fecha", "Id_Medico"] becomes "Fecha, Id_Medico", which is placed
                // inside the dialog's text literal.
                string mensaje = string.Join(", ", camposVacios);
                string script = "Swal.fire({ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: " + mensaje + "' });";
                // The final true makes ASP.NET wrap the code in script tags; the key identifies
                // this script for this page type.
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                // Returning here means no Citas object is created and nothing is sent to the
                // model.
                return;  // No continúa si faltan campos
            }

            // The condition below short-circuits, so crear runs only when all three ids parse as
            // int, and success requires its return to be above zero.
            citas = new Citas();

            // Intentar agregar la cita y generar un contador
            if (int.TryParse(txtId_Medico.Text, out int idMedico) && int.TryParse(txtId_Paciente.Text, out int idPaciente) && int.TryParse(txtid_consultorio.Text, out int idConsultorio)
                && citas.crear(txtFecha.Text, txtHora.Text, txtMotivo.Text, idMedico, idPaciente, idConsultorio) > 0)
            {
                // Mensaje de éxito
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso de la cita' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
                // The boxes are cleared only on success, so after a failure the user keeps what
                // they typed.
                txtFecha.Text = "";
                txtHora.Text = "";
                txtMotivo.Text = "";
                txtId_Medico.Text = "";
                txtId_Paciente.Text = "";
                txtid_consultorio.Text = "";
            }
            else
            {
                // Mensaje de error
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar la nueva cita' });";
                // This dialog covers both a non-numeric id and a crear result of zero or less; the
                // user sees the same message either way.
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
    }
}
