namespace TeltaLin
{
    public partial class HistorialDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvHistoriales;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
