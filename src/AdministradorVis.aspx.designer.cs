namespace TeltaLin
{
    public partial class AdministradorVis
    {
        protected global::System.Web.UI.WebControls.Label lblUsuario;

        protected global::System.Web.UI.WebControls.Image imgClinica;
    }
}
