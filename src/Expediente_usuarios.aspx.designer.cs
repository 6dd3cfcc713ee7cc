namespace TeltaLin
{
    public partial class Expediente_usuarios
    {
        protected global::System.Web.UI.WebControls.GridView grid_Expediente;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
    }
}
