/*
 * On first load, shows the session's Usuario string in lblUsuario, and falls back to the word
 * Administrador when it is missing, empty or not a string. Postbacks skip this and rely on the
 * label keeping its text in view state.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace TeltaLin
{
    public partial class AdministradorVis : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarNombreAdministrador();
            }
        }

        private void CargarNombreAdministrador()
        {
            string nombreAdministrador = Session["Usuario"] as string;

            if (!string.IsNullOrEmpty(nombreAdministrador))
            {
                lblUsuario.Text = nombreAdministrador;
            }
            else
            {
                lblUsuario.Text = "Administrador";
            }
        }
    }
}
