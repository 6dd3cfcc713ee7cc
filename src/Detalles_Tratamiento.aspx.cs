/*
 * Manages treatment detail rows through the Nuevo_Detalle_Tratamiento model. A grid is loaded on
 * the first request and rebound after each successful add, update or delete. Add and update parse
 * the treatment id as an int and pass the three text fields through LimpiarTexto before calling
 * the model. There is no blank-field check, so empty text reaches the model. Selecting a row
 * HTML-decodes its cells into the form and shows the update button, and the update then targets
 * the grid's SelectedValue.
 */
using Modelo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Detalles_Tratamiento : System.Web.UI.Page
    {
        /// <summary>
        /// Reassigned with a new instance in every handler, so no model state survives between
        /// events.
        /// </summary>
        private Nuevo_Detalle_Tratamiento nuevodetalleTratamiento;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request queries the model here; handlers rebind after they change
            // data.
            if (!IsPostBack)
            {
                nuevodetalleTratamiento = new Nuevo_Detalle_Tratamiento();
                nuevodetalleTratamiento.grid_Detalles_Tratamiento(grid_Detalles_Tratamiento);
            }
        }
        protected void btnAgregar_Click(object sender, EventArgs e)
        {
            // The condition short-circuits, so crear is called only when the treatment id parses
            // as an int.
            nuevodetalleTratamiento = new Nuevo_Detalle_Tratamiento();

            // Llamamos a la función crear con los parámetros del formulario
            if (int.TryParse(txtId_Tratamiento.Text, out int id_tratamiento) && nuevodetalleTratamiento.crear(
                id_tratamiento,
                LimpiarTexto(txtFrecuencia.Text),
                LimpiarTexto(txtDuracion_Dias.Text),
                LimpiarTexto(txtInstrucciones_Especificas.Text)) > 0)
            {
                // Rebinds on success so the new detail appears in the grid.
                nuevodetalleTratamiento.grid_Detalles_Tratamiento(grid_Detalles_Tratamiento);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Detalle de tratamiento ingresado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                // Covers both a non-numeric treatment id and a crear result of zero or less.
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el detalle de tratamiento' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }
        protected void grid_Detalles_Tratamiento_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Se llena el formulario con los datos del detalle de tratamiento seleccionado
            txtId_Tratamiento.Text = Server.HtmlDecode(grid_Detalles_Tratamiento.SelectedRow.Cells[2].Text);
            // HtmlDecode undoes the grid's encoding, for example "&amp;" back to "&". An empty
            // cell's "&nbsp;" becomes a non-breaking space, which LimpiarTexto trims away when the
            // row is saved again.
            txtFrecuencia.Text = Server.HtmlDecode(grid_Detalles_Tratamiento.SelectedRow.Cells[3].Text);
            txtDuracion_Dias.Text = Server.HtmlDecode(grid_Detalles_Tratamiento.SelectedRow.Cells[4].Text);
            txtInstrucciones_Especificas.Text = Server.HtmlDecode(grid_Detalles_Tratamiento.SelectedRow.Cells[5].Text);
            // Update stays unavailable until a row has been picked, because it relies on
            // SelectedValue.
            btnActualizar.Visible = true;
        }
        protected void grid_Detalles_Tratamiento_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            // The key name must match a DataKeyNames entry of the grid, or the lookup returns null
            // and converts to 0.
            nuevodetalleTratamiento = new Nuevo_Detalle_Tratamiento();

            // Se borra el detalle de tratamiento seleccionado
            if (nuevodetalleTratamiento.borrar(Convert.ToInt32(e.Keys["Id_Detalle_Tratamiento"])) > 0)
            {
                nuevodetalleTratamiento.grid_Detalles_Tratamiento(grid_Detalles_Tratamiento);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Detalle eliminado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar el detalle' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            // With no row selected, SelectedValue is null and this gives 0.
            nuevodetalleTratamiento = new Nuevo_Detalle_Tratamiento();

            // Obtiene el Id del detalle de tratamiento seleccionado
            int idDetalle = Convert.ToInt32(grid_Detalles_Tratamiento.SelectedValue);

            // Actualiza con los datos del formulario
            if (int.TryParse(txtId_Tratamiento.Text, out int id_tratamiento) && nuevodetalleTratamiento.actualizar(
                idDetalle,
                id_tratamiento,
                LimpiarTexto(txtFrecuencia.Text),
                LimpiarTexto(txtDuracion_Dias.Text),
                LimpiarTexto(txtInstrucciones_Especificas.Text)) > 0)
            {
                // Rebinds after a successful update so the edited values show.
                nuevodetalleTratamiento.grid_Detalles_Tratamiento(grid_Detalles_Tratamiento);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Detalle actualizado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar el detalle' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }

        private string LimpiarTexto(string input)
        {
            return input.Trim();
        }
    }
}
