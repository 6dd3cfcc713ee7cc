/*
 * Redirects from two buttons: agregar1 goes to Expediente_usuarios.aspx and agregar2 to
 * Validar_pacienteNE.aspx; page load does nothing.
 */
using System;
using System.Web.UI;

namespace TeltaLin
{
    public partial class Paciente_existente : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        //Boton de agregar
        protected void agregar1(object sender, EventArgs e)
        {
            Response.Redirect("Expediente_usuarios.aspx");
        }

        protected void agregar2(object sender, EventArgs e)
        {
            Response.Redirect("Validar_pacienteNE.aspx");
        }
    }
}
