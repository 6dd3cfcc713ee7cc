/*
 * Manages roles by name and description through a new Nuevo_Rol object in each handler. The grid
 * is bound on the first request. Add, update and delete call the model, rebind the grid when it
 * returns a positive value, and show a SweetAlert2 popup with the outcome. The update button stays
 * hidden until a row is selected, because actualizar takes the selected row's key.
 */
using System;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Roles : System.Web.UI.Page
    {
        /// <summary>
        /// Assigned again in every handler, because each request runs on a new page instance.
        /// </summary>
        private Nuevo_Rol nuevoRol;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                nuevoRol = new Nuevo_Rol();
                nuevoRol.grid_Roles(grid_Roles);
                // Hiding the update button on first load makes the user select a row before
                // editing.
                btnActualizar.Visible = false;
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevoRol = new Nuevo_Rol();
            string nombre = txtNombre.Text.Trim();
            string descripcion = txtDescripcion.Text.Trim();

            // Name and description are only trimmed before the call; a positive return from crear
            // is taken as success.
            if (nuevoRol.crear(nombre, descripcion) > 0)
            {
                nuevoRol.grid_Roles(grid_Roles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Rol agregado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo agregar el rol' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        /// <summary>
        /// Cells 3 and 4 must be the name and description columns; cells 0 to 2 are not read.
        /// </summary>
        protected void grid_Roles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Decodificar los datos del GridView al cargarlos en los campos
            txtNombre.Text = Server.HtmlDecode(grid_Roles.SelectedRow.Cells[3].Text);
            // HtmlDecode undoes the encoding the grid applies when rendering, so a description
            // with "&" comes back as typed.
            txtDescripcion.Text = Server.HtmlDecode(grid_Roles.SelectedRow.Cells[4].Text);
            btnActualizar.Visible = true;
        }

        protected void actualizar(object sender, EventArgs e)
        {
            nuevoRol = new Nuevo_Rol();
            // SelectedValue is the selected row's data key; with no selection it is null and
            // converts to 0.
            int idRol = Convert.ToInt32(grid_Roles.SelectedValue);
            string nombre = txtNombre.Text.Trim();
            string descripcion = txtDescripcion.Text.Trim();

            // The grid is rebound only when the model reports a positive result.
            if (nuevoRol.actualizar(idRol, nombre, descripcion) > 0)
            {
                nuevoRol.grid_Roles(grid_Roles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Rol actualizado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar el rol' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }

        protected void grid_Roles_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            nuevoRol = new Nuevo_Rol();

            // e.Keys carries the DataKeyNames values of the deleted row, so "Id_Rol" must be
            // declared there, or the id becomes 0.
            if (nuevoRol.borrar(Convert.ToInt32(e.Keys["Id_Rol"])) > 0)
            {
                nuevoRol.grid_Roles(grid_Roles);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Rol eliminado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar el rol' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }
    }
}
