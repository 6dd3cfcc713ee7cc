namespace TeltaLin
{
    public partial class ProcedimientoDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvProcedimientos;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
