/*
 * Create, edit and delete page for consultorios, backed by the Consultorio model. The grid is
 * filled through grid_Consultorios on the first load and again after each successful write.
 * Selecting a row copies its cells into the text boxes and shows the update button. The update
 * then uses the grid's SelectedValue as the id, while deleting uses the row's "id_consultorio"
 * key. Results are shown as SweetAlert dialogs.
 */
using Modelo;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class Consultorios : System.Web.UI.Page
    {
        /// <summary>
        /// Each handler assigns a fresh instance, so no model state is shared between events.
        /// </summary>
        private Consultorio consultorio;

        protected void Page_Load(object sender, EventArgs e)
        {
            // On postbacks the grid is not re-queried here; handlers rebind it after they change
            // data.
            if (!IsPostBack)
            {
                consultorio = new Consultorio();
                consultorio.grid_Consultorios(grid_Consultorios);
            }
        }

        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            // Crear una lista para almacenar los campos vacíos
            List<string> camposVacios = new List<string>();

            // Verificar cada campo individualmente
            if (string.IsNullOrWhiteSpace(txtNombre.Text)) camposVacios.Add("Nombre");
            // Whitespace-only input counts as blank, and names are listed in check order.
            if (string.IsNullOrWhiteSpace(txtUbicacion.Text)) camposVacios.Add("Ubicacion");
            if (string.IsNullOrWhiteSpace(txtDescripcion.Text)) camposVacios.Add("Descripcion");
            if (string.IsNullOrWhiteSpace(txtActivo.Text)) camposVacios.Add("Activo");

            // Si hay campos vacíos, mostrar el mensaje de error con los campos que falta
            if (camposVacios.Count > 0)
            {
                // For example, blank Ubicacion and Activo produce "Ubicacion, Activo".
                string mensaje = string.Join(", ", camposVacios);
                string script = "Swal.fire({ icon: 'error', title: 'Campos obligatorios', text: 'Debes llenar los siguientes campos: " + mensaje + "' });";
                ClientScript.RegisterStartupScript(this.GetType(), "CamposFaltantes", script, true);
                // Returning here means the model is never called with a blank field.
                return;  // No continúa si faltan campos
            }

            // La instancia de consultorio
            consultorio = new Consultorio();

            // Llamamos a la función crear y manejamos la respuesta
            if (int.TryParse(txtActivo.Text, out int activo) && consultorio.crear(txtNombre.Text, txtUbicacion.Text, txtDescripcion.Text, activo) > 0)
            {
                // Reached only when Activo parses as an int and crear returns above zero;
                // rebinding makes the new row show up. A non-numeric Activo skips crear and shows
                // the failure dialog.
                consultorio.grid_Consultorios(grid_Consultorios);

                // Mensaje de éxito
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Ingreso exitoso del consultorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                // Mensaje de error
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'No se pudo ingresar el consultorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        protected void grid_Consultorios_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cell positions 3 to 6 are tied to the grid's column layout, so adding or reordering
            // columns shifts them. GridView renders empty values as "&nbsp;", which is stripped
            // from Ubicacion and Descripcion so those boxes come back empty.
            txtNombre.Text = grid_Consultorios.SelectedRow.Cells[3].Text;
            txtUbicacion.Text = grid_Consultorios.SelectedRow.Cells[4].Text.Replace("&nbsp;", "");
            txtDescripcion.Text = grid_Consultorios.SelectedRow.Cells[5].Text.Replace("&nbsp;", "");
            txtActivo.Text = grid_Consultorios.SelectedRow.Cells[6].Text;
            // The update button is made visible here, once a row has been chosen.
            btnActualizar.Visible = true;
        }

        protected void grid_Consultorios_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            consultorio = new Consultorio();

            // e.Keys holds the DataKeyNames values of the deleted row, so "id_consultorio" must be
            // one of them.
            if (consultorio.borrar(Convert.ToInt32(e.Keys["id_consultorio"])) > 0)
            {
                consultorio.grid_Consultorios(grid_Consultorios);

                // Mensaje de éxito
                string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Se elimino el consultorio correctamente' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
            }
            else
            {
                // Mensaje de error
                string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la eliminacion del consultorio' });";
                ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
            }
        }

        /// <summary>
        /// Unlike the add handler, this does no blank-field check. The id is the selected row's
        /// data key; with no row selected, SelectedValue is null and Convert.ToInt32 yields 0.
        /// </summary>
        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            consultorio = new Consultorio();

            {
                // The && chain short-circuits, so actualizar runs only if Activo parses as an int.
                if (int.TryParse(txtActivo.Text, out int activo) && consultorio.actualizar(Convert.ToInt32(grid_Consultorios.SelectedValue), txtNombre.Text, txtUbicacion.Text, txtDescripcion.Text, activo) > 0)
                {
                    // Rebinds after a successful update so the grid shows the edited values.
                    consultorio.grid_Consultorios(grid_Consultorios);

                    // Mensaje de éxito
                    string script = "Swal.fire({ icon: 'success', title: '¡Éxito!', text: 'Actualizacion del consultorio exitosa' });";
                    ClientScript.RegisterStartupScript(this.GetType(), "IngresoExitoso", script, true);
                }
                else
                {
                    // Mensaje de error
                    string script = "Swal.fire({ icon: 'error', title: '¡Error!', text: 'Fallo la actualizacion del consultorio' });";
                    ClientScript.RegisterStartupScript(this.GetType(), "IngresoFallido", script, true);
                }
            }
        }
    }
}
