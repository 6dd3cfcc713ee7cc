namespace TeltaLin
{
    public partial class MedicoAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvMedico;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
