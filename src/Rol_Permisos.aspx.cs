/*
 * Manages role and permission pairs. On the first load, Nuevo_Rol_Permiso fills the grid and both
 * drop-down lists. Each later action builds a fresh Nuevo_Rol_Permiso and calls agregar,
 * actualizar or borrar with integer ids. It refills the grid only when that call returns a count
 * above zero, and it registers a Swal.fire startup script for the success or error alert.
 * Selecting a grid row copies its ids into the drop-downs and shows the update button. An update
 * therefore needs a prior selection: the old pair comes from the grid's selected data keys and the
 * new pair from the drop-downs.
 */
using Modelo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Rol_Permisos : System.Web.UI.Page
    {
        /// <summary>
        /// Page instances do not survive between requests, so each handler assigns this field
        /// itself instead of relying on the one built in Page_Load.
        /// </summary>
        Nuevo_Rol_Permiso nuevoRolPermiso;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request fills the controls; on postbacks the grid and lists come back
            // from view state, which keeps the user's current selections.
            if (!IsPostBack)
            {
                nuevoRolPermiso = new Modelo.Nuevo_Rol_Permiso();
                nuevoRolPermiso.llenarGrid(grid_RolPermisos);
                nuevoRolPermiso.llenarDropDownRoles(ddlRol);
                nuevoRolPermiso.llenarDropDownPermisos(ddlPermiso);
                // Stays hidden until a row is selected, because btnActualizar_Click reads the
                // grid's SelectedDataKey.
                btnActualizar.Visible = false;
            }
        }

        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            nuevoRolPermiso = new Modelo.Nuevo_Rol_Permiso();
            // Convert.ToInt32 throws FormatException on a non-numeric SelectedValue, so both lists
            // must carry integer ids as item values.
            int idRol = Convert.ToInt32(ddlRol.SelectedValue);
            int idPermiso = Convert.ToInt32(ddlPermiso.SelectedValue);
            // A return above zero counts as success; zero or less shows the error alert and leaves
            // the grid unchanged.
            if (nuevoRolPermiso.agregar(idRol, idPermiso) > 0)
            {
                nuevoRolPermiso.llenarGrid(grid_RolPermisos);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Permiso asignado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "AsignacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo asignar el permiso' });";
                ClientScript.RegisterStartupScript(this.GetType(), "AsignacionFallida", script, true);
            }
        }

        protected void grid_RolPermisos_SelectedIndexChanged(object sender, EventArgs e)
        {
            GridViewRow selectedRow = grid_RolPermisos.SelectedRow;
            // Cells 2 and 4 must hold ids present as values in the lists; assigning a
            // SelectedValue that no item has throws ArgumentOutOfRangeException.
            ddlRol.SelectedValue = selectedRow.Cells[2].Text;
            ddlPermiso.SelectedValue = selectedRow.Cells[4].Text;
            btnActualizar.Visible = true;
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            nuevoRolPermiso = new Modelo.Nuevo_Rol_Permiso();
            // The old pair comes from DataKeys, so DataKeyNames must include Id_Rol and
            // Id_Permiso; this keeps the target row fixed even if the lists were changed after
            // selecting.
            int rolIdAnterior = Convert.ToInt32(grid_RolPermisos.SelectedDataKey.Values["Id_Rol"]);
            int permisoIdAnterior = Convert.ToInt32(grid_RolPermisos.SelectedDataKey.Values["Id_Permiso"]);
            int nuevoIdRol = Convert.ToInt32(ddlRol.SelectedValue);
            int nuevoIdPermiso = Convert.ToInt32(ddlPermiso.SelectedValue);
            if (nuevoRolPermiso.actualizar(rolIdAnterior, permisoIdAnterior, nuevoIdRol, nuevoIdPermiso) > 0)
            {
                nuevoRolPermiso.llenarGrid(grid_RolPermisos);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Permiso actualizado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar el permiso' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }

        protected void grid_RolPermisos_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            nuevoRolPermiso = new Modelo.Nuevo_Rol_Permiso();
            // e.Keys carries the DataKeyNames values of the row being deleted; the row is removed
            // through borrar, and a refill shows the result.
            int rolId = Convert.ToInt32(e.Keys["Id_Rol"]);
            int permisoId = Convert.ToInt32(e.Keys["Id_Permiso"]);
            if (nuevoRolPermiso.borrar(rolId, permisoId) > 0)
            {
                nuevoRolPermiso.llenarGrid(grid_RolPermisos);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Permiso eliminado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar el permiso' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }
    }
}
