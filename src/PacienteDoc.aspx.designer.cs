namespace TeltaLin
{
    public partial class PacienteDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvPaciente;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
