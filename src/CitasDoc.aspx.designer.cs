namespace TeltaLin
{
    public partial class CitasDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvCitas;

        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
