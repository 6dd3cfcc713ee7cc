namespace TeltaLin
{
    public partial class ResultadoDoc1
    {
        protected global::System.Web.UI.WebControls.GridView gvResultados;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
