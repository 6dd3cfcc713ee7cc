namespace TeltaLin
{
    public partial class AntecedentesDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvAntecedentes;

        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
