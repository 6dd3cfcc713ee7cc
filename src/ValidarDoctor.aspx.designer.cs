namespace TeltaLin
{
    public partial class ValidarDoctor
    {
        protected global::System.Web.UI.WebControls.TextBox txtCurp;
        protected global::System.Web.UI.WebControls.Button btnEntrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
