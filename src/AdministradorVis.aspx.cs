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
                CargarNombreDoctor();
            }
        }

        private void CargarNombreDoctor()
        {
            string nombreDoctor = Session["Usuario"] as string;

            if (!string.IsNullOrEmpty(nombreDoctor))
            {
                lblUsuario.Text = nombreDoctor;
            }
            else
            {
                lblUsuario.Text = "Administrador";
            }
        }
    }
}
