namespace TeltaLin
{
    public partial class ForResultadoLaboratorio
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdResultado;
        protected global::System.Web.UI.WebControls.TextBox txtTipoEstudio;
        protected global::System.Web.UI.WebControls.TextBox txtResultado;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::System.Web.UI.WebControls.TextBox txtIdPaciente;
        protected global::System.Web.UI.WebControls.TextBox txtIdLaboratorista;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
