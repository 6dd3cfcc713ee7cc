namespace TeltaLin
{
    public partial class SesionDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvSesiones;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
