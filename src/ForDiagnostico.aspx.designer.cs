namespace TeltaLin
{
    public partial class ForDiagnostico
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdDiagnostico;
        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::System.Web.UI.WebControls.TextBox txtIdExpediente;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
