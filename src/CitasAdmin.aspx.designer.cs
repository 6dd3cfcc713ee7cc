namespace TeltaLin
{
    public partial class CitasAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvCitas;

        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
