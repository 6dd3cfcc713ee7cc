/*
 * Lists prescriptions in a grid and lets the user add, edit and delete them from text boxes,
 * passing every data operation to a new Nuevo_Prescripcion object. The grid is bound on the first
 * request only. Each data-changing handler rebinds it when the model reports success and registers
 * a SweetAlert2 popup with the outcome. Editing takes two steps: selecting a row copies its cells
 * into the boxes and shows btnActualizar, then actualizar sends the edited values along with the
 * selected row's key.
 */
using System;
using System.Web.UI;
using Modelo;

namespace TeltaLin
{
    public partial class Prescripciones : System.Web.UI.Page
    {
        /// <summary>
        /// Nothing is kept here between requests, because each postback builds a new page instance,
        /// so every handler assigns a new object before using it.
        /// </summary>
        private Nuevo_Prescripcion nuevaPrescripcion;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding only on the first request stops postbacks from reloading the grid. On later
            // requests the grid keeps its rendered rows until a handler rebinds it.
            if (!IsPostBack)
            {
                nuevaPrescripcion = new Nuevo_Prescripcion();
                nuevaPrescripcion.grid_Prescripciones(grid_Prescripciones);
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevaPrescripcion = new Nuevo_Prescripcion();

            // The non-short-circuit & runs all six parsers, so every out variable is definitely
            // assigned, which the compiler requires for the crear call below. datosValidos is true
            // only when all six parse, so a single "abc" in the médico box fails the whole add.
            bool datosValidos = int.TryParse(txtId_Expediente.Text, out int id_Expediente)
                & int.TryParse(txtId_Medico.Text, out int id_Medico)
                & int.TryParse(txtId_Tratamiento.Text, out int id_Tratamiento)
                & DateTime.TryParse(txtFecha_Prescripcion.Text, out DateTime fecha_Prescripcion)
                & DateTime.TryParse(txtFecha_Inicio.Text, out DateTime fecha_Inicio)
                & DateTime.TryParse(txtFecha_Fin.Text, out DateTime fecha_Fin);
            // Observaciones and estado are free text and get no check beyond trimming.
            string observaciones = txtObservaciones.Text.Trim();
            string estado = txtEstado.Text.Trim();

            // && skips crear when any field failed to parse, so the error popup covers bad input
            // as well as a rejected insert. Only a positive return from crear counts as success.
            if (datosValidos && nuevaPrescripcion.crear(id_Expediente, id_Medico, id_Tratamiento, fecha_Prescripcion, fecha_Inicio, fecha_Fin, observaciones, estado) > 0)
            {
                // Rebinding here makes the new row appear in this same response.
                nuevaPrescripcion.grid_Prescripciones(grid_Prescripciones);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Prescripción ingresada correctamente' });";
                // The final true makes ASP.NET wrap the script in script tags so it runs when the
                // browser loads the page.
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar la prescripción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        /// <summary>
        /// The cell positions 2 to 9 must match the grid's column order in the markup; cells 0 and
        /// 1 are not read. Only the two free-text cells are HTML-decoded, because the grid encodes
        /// characters such as "&amp;" as "&amp;amp;" when it renders them.
        /// </summary>
        protected void grid_Prescripciones_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtId_Expediente.Text = grid_Prescripciones.SelectedRow.Cells[2].Text;
            txtId_Medico.Text = grid_Prescripciones.SelectedRow.Cells[3].Text;
            txtId_Tratamiento.Text = grid_Prescripciones.SelectedRow.Cells[4].Text;
            txtFecha_Prescripcion.Text = grid_Prescripciones.SelectedRow.Cells[5].Text;
            txtFecha_Inicio.Text = grid_Prescripciones.SelectedRow.Cells[6].Text;
            txtFecha_Fin.Text = grid_Prescripciones.SelectedRow.Cells[7].Text;
            txtObservaciones.Text = Server.HtmlDecode(grid_Prescripciones.SelectedRow.Cells[8].Text);
            txtEstado.Text = Server.HtmlDecode(grid_Prescripciones.SelectedRow.Cells[9].Text);
            // The update button appears only after a row is picked, because actualizar reads the
            // key of the selected row.
            btnActualizar.Visible = true;
        }

        protected void grid_Prescripciones_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            nuevaPrescripcion = new Nuevo_Prescripcion();

            // e.Keys holds the DataKeyNames values of the row being deleted, so "Id_Prescripcion"
            // must be one of them. A missing key yields null, which Convert.ToInt32 turns into 0.
            if (nuevaPrescripcion.borrar(Convert.ToInt32(e.Keys["Id_Prescripcion"])) > 0)
            {
                nuevaPrescripcion.grid_Prescripciones(grid_Prescripciones);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Prescripción eliminada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar la prescripción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }

        protected void actualizar(object sender, EventArgs e)
        {
            nuevaPrescripcion = new Nuevo_Prescripcion();

            // SelectedValue is the data key of the selected row. With no row selected it is null,
            // and Convert.ToInt32 gives 0.
            int id_Prescripcion = Convert.ToInt32(grid_Prescripciones.SelectedValue);
            // This is the same all-or-nothing parse as in agregar. Dates copied from the grid in
            // the selection handler are parsed back here with the current culture.
            bool datosValidos = int.TryParse(txtId_Expediente.Text, out int id_Expediente)
                & int.TryParse(txtId_Medico.Text, out int id_Medico)
                & int.TryParse(txtId_Tratamiento.Text, out int id_Tratamiento)
                & DateTime.TryParse(txtFecha_Prescripcion.Text, out DateTime fecha_Prescripcion)
                & DateTime.TryParse(txtFecha_Inicio.Text, out DateTime fecha_Inicio)
                & DateTime.TryParse(txtFecha_Fin.Text, out DateTime fecha_Fin);
            string observaciones = txtObservaciones.Text.Trim();
            string estado = txtEstado.Text.Trim();

            if (datosValidos && nuevaPrescripcion.actualizar(id_Prescripcion, id_Expediente, id_Medico, id_Tratamiento, fecha_Prescripcion, fecha_Inicio, fecha_Fin, observaciones, estado) > 0)
            {
                // The grid is refreshed only on success, so after a failure it still shows the old
                // values.
                nuevaPrescripcion.grid_Prescripciones(grid_Prescripciones);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Prescripción actualizada correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar la prescripción' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }
    }
}
