namespace TeltaLin
{
    public partial class ForExpediente
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdExpediente;
        protected global::System.Web.UI.WebControls.TextBox txtHistorialClinico;
        protected global::System.Web.UI.WebControls.TextBox txtIdPaciente;
        protected global::System.Web.UI.WebControls.TextBox txtIdMedico;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
