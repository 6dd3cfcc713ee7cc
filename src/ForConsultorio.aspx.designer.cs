namespace TeltaLin
{
    public partial class ForConsultorio
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdConsultorio;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtUbicacion;
        protected global::System.Web.UI.WebControls.TextBox txtActivo;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
