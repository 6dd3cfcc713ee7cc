namespace TeltaLin
{
    public partial class ResultadosLaboratorioAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvResultado;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
