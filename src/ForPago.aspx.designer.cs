namespace TeltaLin
{
    public partial class ForPago
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdPago;
        protected global::System.Web.UI.WebControls.TextBox txtMonto;
        protected global::System.Web.UI.WebControls.TextBox txtFecha;
        protected global::System.Web.UI.WebControls.TextBox txtMetodoPago;
        protected global::System.Web.UI.WebControls.TextBox txtIdTratamiento;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
