/*
 * Manages permission records with grid_Permisos and three text boxes, calling Modelo.Nuevo_Permiso
 * for listing, crear, actualizar and borrar. Each handler makes a new Nuevo_Permiso before use.
 * Name and description are trimmed, and the code must parse as an integer or the model is not
 * called. A positive result rebinds the grid and shows a SweetAlert success dialog; anything else
 * shows an error dialog.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Permisos : System.Web.UI.Page
    {
        private Modelo.Nuevo_Permiso nuevoPermiso;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                nuevoPermiso = new Modelo.Nuevo_Permiso();
                nuevoPermiso.grid_Permisos(grid_Permisos);
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevoPermiso = new Modelo.Nuevo_Permiso();
            string nombre = txtNombre.Text.Trim();
            string descripcion = txtDescripcion.Text.Trim();

            // For example, "15" calls crear with 15, while "15a" or an empty box leaves res at 0
            // and shows the error without touching the model.
            var res = int.TryParse(txtCodigo.Text, out int codigo) ? nuevoPermiso.crear(nombre, descripcion, codigo) : 0;

            if (res > 0)
            {
                nuevoPermiso.grid_Permisos(grid_Permisos);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Permiso ingresado correctamente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el permiso' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_Permisos_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cells are read by position, 3 to 5. Server.HtmlDecode reverses the grid's HTML
            // encoding, so a value rendered as "Lectura &amp; escritura" comes back as "Lectura &
            // escritura".
            txtNombre.Text = Server.HtmlDecode(grid_Permisos.SelectedRow.Cells[3].Text);
            txtDescripcion.Text = Server.HtmlDecode(grid_Permisos.SelectedRow.Cells[4].Text);
            txtCodigo.Text = grid_Permisos.SelectedRow.Cells[5].Text;
            btnActualizar.Visible = true;
        }

        protected void grid_Permisos_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            nuevoPermiso = new Modelo.Nuevo_Permiso();
            // Id_Permiso is read from the deleted row's data keys and converted to the integer
            // passed to borrar.
            var res = nuevoPermiso.borrar(Convert.ToInt32(e.Keys["Id_Permiso"]));

            if (res > 0)
            {
                nuevoPermiso.grid_Permisos(grid_Permisos);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Permiso eliminado correctamente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar el permiso' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }

        protected void actualizar(object sender, EventArgs e)
        {
            nuevoPermiso = new Modelo.Nuevo_Permiso();
            // The target is the selected row's data key; with no selection, SelectedValue is null
            // and Convert.ToInt32 gives 0.
            int idPermiso = Convert.ToInt32(grid_Permisos.SelectedValue);
            string nombre = txtNombre.Text.Trim();
            string descripcion = txtDescripcion.Text.Trim();

            // Same parse rule as agregar: a code that is not an integer skips actualizar and is
            // reported as a failure.
            var res = int.TryParse(txtCodigo.Text, out int codigo) ? nuevoPermiso.actualizar(idPermiso, nombre, descripcion, codigo) : 0;

            if (res > 0)
            {
                nuevoPermiso.grid_Permisos(grid_Permisos);
                string script = $"Swal.fire({{ icon: 'success', title: '¡Éxito!', text: 'Permiso actualizado correctamente' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = $"Swal.fire({{ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar el permiso' }});";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }
    }
}
