namespace TeltaLin
{
    public partial class ForDetalle
    {
        protected global::System.Web.UI.WebControls.TextBox txtIdDetalleTratamiento;
        protected global::System.Web.UI.WebControls.TextBox txtIdTratamiento;
        protected global::System.Web.UI.WebControls.TextBox txtFrecuencia;
        protected global::System.Web.UI.WebControls.TextBox txtDuracionDias;
        protected global::System.Web.UI.WebControls.TextBox txtInstrucciones;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
