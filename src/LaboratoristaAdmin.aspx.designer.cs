namespace TeltaLin
{
    public partial class LaboratoristaAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvLaboratorista;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
