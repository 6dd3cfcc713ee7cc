namespace TeltaLin
{
    public partial class Validar_pacienteNE
    {
        protected global::System.Web.UI.WebControls.TextBox txtCurp;
        protected global::System.Web.UI.WebControls.Button btnEntrar;
        protected global::System.Web.UI.WebControls.Button btnCrearCuenta;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
