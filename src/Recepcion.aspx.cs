/*
 * Maintains reception records in a grid with add, edit and delete, handing each data operation to
 * a new Nuevo_Recepcion object. The grid is bound on the first request. Handlers that change data
 * rebind it on success and show a SweetAlert2 popup either way. Selecting a row fills the boxes
 * and reveals btnActualizar, and actualizar then saves the boxes against the selected row's key.
 * Text, date, time-of-day and integer fields are parsed from text boxes before any model call.
 */
using System;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Recepcion : System.Web.UI.Page
    {
        /// <summary>
        /// Set again in each handler, because a new page instance serves every request.
        /// </summary>
        private Nuevo_Recepcion nuevaRecepcion;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request binds the grid; postbacks rebind it only after a successful
            // change.
            if (!IsPostBack)
            {
                nuevaRecepcion = new Nuevo_Recepcion();
                nuevaRecepcion.grid_Recepcion(grid_Recepcion);
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevaRecepcion = new Nuevo_Recepcion();
            // The user name and the hash field are passed as trimmed text, with no further check.
            string nombre_Usuario = txtNombre_Usuario.Text.Trim();
            // The parse step that follows works like the one in actualizar: every field must
            // parse, or crear is never called.
            string contrasena_Hash = txtContrasena_Hash.Text.Trim();

            // Convertir las fechas desde los TextBox a DateTime y TimeSpan, y los valores enteros de los campos
            bool datosValidos = DateTime.TryParse(txtFecha_Registro.Text, out DateTime fecha_Registro)
                & TimeSpan.TryParse(txtUltimo_Acceso.Text, out TimeSpan ultimo_Acceso)
                & int.TryParse(txtActivo.Text, out int activo)
                & int.TryParse(txtId_Paciente.Text, out int id_Paciente)
                & int.TryParse(txtId_Cita.Text, out int id_Cita)
                & int.TryParse(txtId_Paciente_Existe.Text, out int id_Paciente_Existe)
                & int.TryParse(txtId_Expediente.Text, out int id_Expediente);

            // Llamar al método para crear la recepción
            if (datosValidos && nuevaRecepcion.crear(nombre_Usuario, contrasena_Hash, fecha_Registro, ultimo_Acceso, activo, id_Paciente, id_Cita, id_Paciente_Existe, id_Expediente) > 0)
            {
                // Rebinding shows the inserted row in this same response.
                nuevaRecepcion.grid_Recepcion(grid_Recepcion);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Recepción ingresada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar la recepción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        /// <summary>
        /// Cells 3 to 11 must match the grid's column order; cells 0 to 2 are not read. Only the
        /// two text cells are HTML-decoded, because the grid renders characters such as "&amp;" as
        /// "&amp;amp;".
        /// </summary>
        protected void grid_Recepcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodificar los datos mostrados
            txtNombre_Usuario.Text = Server.HtmlDecode(grid_Recepcion.SelectedRow.Cells[3].Text);
            txtContrasena_Hash.Text = Server.HtmlDecode(grid_Recepcion.SelectedRow.Cells[4].Text);
            // Date, time and numeric cells are copied as rendered, and actualizar parses them back
            // from these boxes.
            txtFecha_Registro.Text = grid_Recepcion.SelectedRow.Cells[5].Text;
            txtUltimo_Acceso.Text = grid_Recepcion.SelectedRow.Cells[6].Text;
            txtActivo.Text = grid_Recepcion.SelectedRow.Cells[7].Text;
            txtId_Paciente.Text = grid_Recepcion.SelectedRow.Cells[8].Text;
            txtId_Cita.Text = grid_Recepcion.SelectedRow.Cells[9].Text;
            txtId_Paciente_Existe.Text = grid_Recepcion.SelectedRow.Cells[10].Text;
            txtId_Expediente.Text = grid_Recepcion.SelectedRow.Cells[11].Text;

            // The update button is shown only now, because actualizar needs a selected row for its
            // key.
            btnActualizar.Visible = true;
        }

        protected void grid_Recepcion_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            nuevaRecepcion = new Nuevo_Recepcion();

            // "Id_Recepcion" must be among the grid's DataKeyNames; if it is absent, the null
            // becomes 0 through Convert.ToInt32.
            if (nuevaRecepcion.borrar(Convert.ToInt32(e.Keys["Id_Recepcion"])) > 0)
            {
                nuevaRecepcion.grid_Recepcion(grid_Recepcion);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Recepción eliminada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar la recepción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }

        protected void actualizar(object sender, EventArgs e)
        {
            nuevaRecepcion = new Nuevo_Recepcion();
            // The key comes from the selected row's data key. With no selection it is null, which
            // converts to 0.
            int id_Recepcion = Convert.ToInt32(grid_Recepcion.SelectedValue);
            string nombre_Usuario = txtNombre_Usuario.Text.Trim();
            string contrasena_Hash = txtContrasena_Hash.Text.Trim();
            // Single & forces all seven parsers to run, so every out variable is definitely
            // assigned before the call below. For example, "14:05:00" parses into a TimeSpan of 14
            // h 5 min, while "true" in the activo box fails int.TryParse and makes datosValidos
            // false.
            bool datosValidos = DateTime.TryParse(txtFecha_Registro.Text, out DateTime fecha_Registro)
                & TimeSpan.TryParse(txtUltimo_Acceso.Text, out TimeSpan ultimo_Acceso)
                & int.TryParse(txtActivo.Text, out int activo)
                & int.TryParse(txtId_Paciente.Text, out int id_Paciente)
                & int.TryParse(txtId_Cita.Text, out int id_Cita)
                & int.TryParse(txtId_Paciente_Existe.Text, out int id_Paciente_Existe)
                & int.TryParse(txtId_Expediente.Text, out int id_Expediente);

            // && skips the model call whenever a field failed to parse, and only a positive return
            // counts as success.
            if (datosValidos && nuevaRecepcion.actualizar(id_Recepcion, nombre_Usuario, contrasena_Hash, fecha_Registro, ultimo_Acceso, activo, id_Paciente, id_Cita, id_Paciente_Existe, id_Expediente) > 0)
            {
                nuevaRecepcion.grid_Recepcion(grid_Recepcion);

                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Recepción actualizada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar la recepción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }
    }
}
