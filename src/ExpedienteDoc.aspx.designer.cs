namespace TeltaLin
{
    public partial class ExpedienteDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvExpedientes;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
