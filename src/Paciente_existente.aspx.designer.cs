namespace TeltaLin
{
    public partial class Paciente_existente
    {
        protected global::System.Web.UI.WebControls.Label lblId_Expediente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Expediente;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::System.Web.UI.WebControls.Button Button2;
    }
}
