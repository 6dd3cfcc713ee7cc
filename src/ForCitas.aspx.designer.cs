namespace TeltaLin
{
    public partial class ForCitas
    {
        protected global::System.Web.UI.WebControls.Label lblMensaje;
        protected global::System.Web.UI.WebControls.TextBox txtIdCita;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::System.Web.UI.WebControls.TextBox txtHora;
        protected global::System.Web.UI.WebControls.TextBox txtMotivo;
        protected global::System.Web.UI.WebControls.TextBox txtIdPaciente;
        protected global::System.Web.UI.WebControls.TextBox txtIdMedico;
        protected global::System.Web.UI.WebControls.TextBox txtIdConsultorio;
        protected global::System.Web.UI.WebControls.DropDownList ddlServicios;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
