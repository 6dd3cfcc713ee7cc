/*
 * Maintains antecedent records through the Nuevo_Antecedente model. The grid is bound on first
 * load. The add, update and delete handlers each call the model, rebind the grid on a positive
 * result and register a Swal.fire popup reporting success or failure. Selecting a grid row copies
 * its cells into the text boxes and reveals the update button, so actualizar depends on a row
 * having been selected first.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Modelo;
namespace TeltaLin
{
    public partial class Antecedentes : System.Web.UI.Page
    {
        /// <summary>
        /// Only assigned on first load. Each handler builds its own instance because a new page
        /// object serves every postback, which leaves this field null otherwise.
        /// </summary>
        Nuevo_Antecedente nuevoAntecedente;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                nuevoAntecedente = new Nuevo_Antecedente();
                nuevoAntecedente.grid_Antecedentes(grid_Antecedentes);
            }
        }

        protected void agregar(object sender, EventArgs e)
        {
            nuevoAntecedente = new Nuevo_Antecedente();
            string tipo = txtTipo.Text.Trim();
            string desc = txtDescripcion.Text.Trim();
            string gravedad = txtGravedad.Text.Trim();

            // The && chain short-circuits: if the expediente id or the date fails to parse, crear
            // is never called and the error popup shows. For example, "12a" as the id skips the
            // insert.
            if (int.TryParse(txtId_Expediente.Text, out int id_expediente) && DateTime.TryParse(txtFecha_Registro.Text, out DateTime fecha)
                && nuevoAntecedente.crear(id_expediente, tipo,  desc, gravedad, fecha) > 0)
            {
                nuevoAntecedente.grid_Antecedentes(grid_Antecedentes);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Antecedente ingresado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el antecedente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
            
        }
        /// <summary>
        /// Cell positions 2 to 6 must follow the grid's column order. HtmlDecode turns the grid's
        /// encoded text back into the stored value; otherwise a value like &amp; would come back as
        /// &amp;amp; and be saved that way on update.
        /// </summary>
        protected void grid_Antecedentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtId_Expediente.Text = grid_Antecedentes.SelectedRow.Cells[2].Text;
            txtTipo.Text = Server.HtmlDecode(grid_Antecedentes.SelectedRow.Cells[3].Text);
            txtDescripcion.Text = Server.HtmlDecode(grid_Antecedentes.SelectedRow.Cells[4].Text);
            txtGravedad.Text = Server.HtmlDecode(grid_Antecedentes.SelectedRow.Cells[5].Text);
            txtFecha_Registro.Text = grid_Antecedentes.SelectedRow.Cells[6].Text;
            btnActualizar.Visible = true;
        }
        protected void grid_Antecedentes_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
  
            nuevoAntecedente = new Nuevo_Antecedente();
            // The key comes from e.Keys, which the grid fills from its data key names, so
            // Id_Antecedente must be declared as a key for the delete to reach the right row.
            if (nuevoAntecedente.borrar(Convert.ToInt32(e.Keys["Id_Antecedente"])) > 0)
            {
                nuevoAntecedente.grid_Antecedentes(grid_Antecedentes);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Antecedente eliminado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo eliminar el antecedente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "EliminacionFallida", script, true);
            }
        }
        protected void actualizar(object sender, EventArgs e)
        {
            nuevoAntecedente = new Nuevo_Antecedente();
            // SelectedValue is the data key of the selected row. With no selection it is null, and
            // Convert.ToInt32 gives 0.
            int id_antecedente = Convert.ToInt32(grid_Antecedentes.SelectedValue);
            string tipo = txtTipo.Text.Trim();
            string desc = txtDescripcion.Text.Trim();
            string gravedad = txtGravedad.Text.Trim();
            if (int.TryParse(txtId_Expediente.Text, out int id_expediente) && DateTime.TryParse(txtFecha_Registro.Text, out DateTime fecha)
                && nuevoAntecedente.actualizar(id_antecedente, id_expediente, tipo, desc, gravedad, fecha) > 0)
            {
                nuevoAntecedente.grid_Antecedentes(grid_Antecedentes);
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Antecedente actualizado correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionExitosa", script, true);
            }
            else
            {
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo actualizar el antecedente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "ActualizacionFallida", script, true);
            }
        }
    }
}
