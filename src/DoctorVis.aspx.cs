using Modelo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;

namespace TeltaLin
{
    public partial class _DoctorVis : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The label is set only on first load and keeps its text on postbacks.
            if (!IsPostBack)
            {
                CargarNombreDoctor(); // Llamamos a la función para cargar el nombre del doctor
            }
        }

        /// <summary>
        /// The session value under "Correo" is shown as stored. If it is missing, empty or not a
        /// string, the label falls back to "Doctor".
        /// </summary>
        private void CargarNombreDoctor()
        {
            // Intentamos obtener el nombre del usuario desde la sesión
            string nombreDoctor = Session["Correo"] as string;

            if (!string.IsNullOrEmpty(nombreDoctor))
            {
                lblUsuario.Text = nombreDoctor; // Mostrar el nombre del doctor en el Label
            }
            else
            {
                lblUsuario.Text = "Doctor"; // Texto por defecto si el nombre no se encuentra en la sesión
            }
        }
    }
}
