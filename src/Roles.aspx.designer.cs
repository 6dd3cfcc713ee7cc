namespace TeltaLin
{
    public partial class Roles
    {
        protected global::System.Web.UI.WebControls.Label lblNombre;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.Label lblDescripcion;
        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Roles;
    }
}
