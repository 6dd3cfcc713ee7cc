using System;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Recepcion : System.Web.UI.Page
    {
        private Nuevo_Recepcion nuevaRecepcion;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                nuevaRecepcion = new Nuevo_Recepcion();
                nuevaRecepcion.grid_Recepcion(grid_Recepcion);
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevaRecepcion = new Nuevo_Recepcion();
            // Codificar la entrada del usuario
            string nombre_Usuario = Server.HtmlEncode(txtNombre_Usuario.Text.Trim());
            string contrasena_Hash = Server.HtmlEncode(txtContrasena_Hash.Text.Trim());

            // Convertir las fechas desde los TextBox a DateTime
            DateTime fecha_Registro = DateTime.Parse(txtFecha_Registro.Text);
            TimeSpan ultimo_Acceso = TimeSpan.Parse(txtUltimo_Acceso.Text);  // Convertir a TimeSpan

            // Convertir los valores enteros de los campos
            int activo = int.Parse(txtActivo.Text);
            int id_Paciente = int.Parse(txtId_Paciente.Text);
            int id_Cita = int.Parse(txtId_Cita.Text);
            int id_Paciente_Existe = int.Parse(txtId_Paciente_Existe.Text);
            int id_Expediente = int.Parse(txtId_Expediente.Text);

            // Llamar al método para crear la recepción
            if (nuevaRecepcion.crear(nombre_Usuario, contrasena_Hash, fecha_Registro, ultimo_Acceso, activo, id_Paciente, id_Cita, id_Paciente_Existe, id_Expediente) > 0)
            {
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

        protected void grid_Recepcion_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodificar los datos mostrados
            txtNombre_Usuario.Text = Server.HtmlDecode(grid_Recepcion.SelectedRow.Cells[3].Text);
            txtContrasena_Hash.Text = Server.HtmlDecode(grid_Recepcion.SelectedRow.Cells[4].Text);
            txtFecha_Registro.Text = grid_Recepcion.SelectedRow.Cells[5].Text;
            txtUltimo_Acceso.Text = grid_Recepcion.SelectedRow.Cells[6].Text;
            txtActivo.Text = grid_Recepcion.SelectedRow.Cells[7].Text;
            txtId_Paciente.Text = grid_Recepcion.SelectedRow.Cells[8].Text;
            txtId_Cita.Text = grid_Recepcion.SelectedRow.Cells[9].Text;
            txtId_Paciente_Existe.Text = grid_Recepcion.SelectedRow.Cells[10].Text;
            txtId_Expediente.Text = grid_Recepcion.SelectedRow.Cells[11].Text;

            btnActualizar.Visible = true;
        }

        protected void grid_Recepcion_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            nuevaRecepcion = new Nuevo_Recepcion();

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
            int id_Recepcion = Convert.ToInt32(grid_Recepcion.SelectedValue);
            string nombre_Usuario = Server.HtmlEncode(txtNombre_Usuario.Text.Trim());
            string contrasena_Hash = Server.HtmlEncode(txtContrasena_Hash.Text.Trim());
            DateTime fecha_Registro = DateTime.Parse(txtFecha_Registro.Text);
            TimeSpan ultimo_Acceso = TimeSpan.Parse(txtUltimo_Acceso.Text);
            int activo = int.Parse(txtActivo.Text);
            int id_Paciente = int.Parse(txtId_Paciente.Text);
            int id_Cita = int.Parse(txtId_Cita.Text);
            int id_Paciente_Existe = int.Parse(txtId_Paciente_Existe.Text);
            int id_Expediente = int.Parse(txtId_Expediente.Text);

            if (nuevaRecepcion.actualizar(id_Recepcion, nombre_Usuario, contrasena_Hash, fecha_Registro, ultimo_Acceso, activo, id_Paciente, id_Cita, id_Paciente_Existe, id_Expediente) > 0)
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
