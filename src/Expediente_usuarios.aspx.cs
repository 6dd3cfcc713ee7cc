/*
 * Shows the Expediente grid on first load through Modelo.Expedientes. Unlike the editable
 * Expediente page, its two buttons only redirect: btn_Agregar to Cita_Usuario.aspx and
 * btnActualizar to Paciente_existente.aspx.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI;
using System.Web.UI.WebControls;
using Modelo;

namespace TeltaLin
{
    public partial class Expediente_usuarios : System.Web.UI.Page
    {
        private Modelo.Expedientes expedientes;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                expedientes = new Modelo.Expedientes();
                expedientes.grid_Expediente(grid_Expediente);
            }
        }
        protected void btn_Agregar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Cita_Usuario.aspx");
        }

        protected void btnActualizar_Click(object sender, EventArgs e)
        {
            Response.Redirect("Paciente_existente.aspx");
        }
    }
}
