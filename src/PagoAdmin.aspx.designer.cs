namespace TeltaLin
{
    public partial class PagoAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvPago;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
