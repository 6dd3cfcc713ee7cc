/*
 * Manages user and role assignments entered as three text boxes: a numeric Id_Recepcion, a numeric
 * Id_Rol and a date. The first load fills the grid through Nuevo_Usuario_Rol. The add and update
 * handlers parse the boxes and call crear or actualizar. Row deletion takes its ids from the
 * grid's keys and calls borrar. Every action refills the grid only when the call returns above
 * zero, then registers a Swal.fire alert. Selecting a row copies its values into the boxes and
 * shows the update button.
 */
using Modelo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Usuario_Roles : System.Web.UI.Page
    {
        /// <summary>
        /// Assigned anew in each handler, since nothing on the page instance survives between
        /// requests.
        /// </summary>
        Nuevo_Usuario_Rol nuevoUsuarioRol;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Filling only on the first request lets view state restore the grid on postbacks.
            if (!IsPostBack)
            {
                nuevoUsuarioRol = new Modelo.Nuevo_Usuario_Rol();
                nuevoUsuarioRol.grid_UsuarioRoles(grid_UsuarioRoles);
                btnActualizar.Visible = false;
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevoUsuarioRol = new Modelo.Nuevo_Usuario_Rol();

            // The && chain short-circuits. If any box fails to parse, for example "abc" in
            // txtId_Rol, crear is never called and the error alert shows, just as when crear
            // returns zero or less.
            if (int.TryParse(txtId_Recepcion.Text.Trim(), out int idRecepcion) && int.TryParse(txtId_Rol.Text.Trim(), out int idRol)
                && DateTime.TryParse(txtFecha_Asignacion.Text.Trim(), out DateTime fechaAsignacion)
                && nuevoUsuarioRol.crear(idRecepcion, idRol, fechaAsignacion) > 0)
            {
                nuevoUsuarioRol.grid_UsuarioRoles(grid_UsuarioRoles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Asignación agregada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo agregar la asignación' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_UsuarioRoles_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow row = grid_UsuarioRoles.SelectedRow;

            txtId_Recepcion.Text = row.Cells[3].Text;
            txtId_Rol.Text = row.Cells[4].Text;
            // DateTime.Parse throws if the cell text is not a date. Rewriting the date as
            // yyyy-MM-dd gives a form that the TryParse in actualizar reads back.
            txtFecha_Asignacion.Text = DateTime.Parse(row.Cells[5].Text).ToString("yyyy-MM-dd");

            btnActualizar.Visible = true;
        }

        protected void actualizar(object sender, EventArgs e)
        {
            nuevoUsuarioRol = new Modelo.Nuevo_Usuario_Rol();

            // Unlike deletion, the update passes only the current text box values, with no
            // original key taken from the grid selection.
            if (int.TryParse(txtId_Recepcion.Text.Trim(), out int idRecepcion) && int.TryParse(txtId_Rol.Text.Trim(), out int idRol)
                && DateTime.TryParse(txtFecha_Asignacion.Text.Trim(), out DateTime fechaAsignacion)
                && nuevoUsuarioRol.actualizar(idRecepcion, idRol, fechaAsignacion) > 0)
            {
                nuevoUsuarioRol.grid_UsuarioRoles(grid_UsuarioRoles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Asignación actualizada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar la asignación' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }

        protected void grid_UsuarioRoles_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            nuevoUsuarioRol = new Modelo.Nuevo_Usuario_Rol();

            // e.Keys holds the row's DataKeyNames values, so the grid must declare Id_Recepcion
            // and Id_Rol as keys.
            int idRecepcion = Convert.ToInt32(e.Keys["Id_Recepcion"]);
            int idRol = Convert.ToInt32(e.Keys["Id_Rol"]);

            if (nuevoUsuarioRol.borrar(idRecepcion, idRol) > 0)
            {
                nuevoUsuarioRol.grid_UsuarioRoles(grid_UsuarioRoles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Asignación eliminada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar la asignación' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }
    }
}
