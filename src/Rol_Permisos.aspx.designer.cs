namespace TeltaLin
{
    public partial class Rol_Permisos
    {
        protected global::System.Web.UI.WebControls.Label lblRol;
        protected global::System.Web.UI.WebControls.DropDownList ddlRol;
        protected global::System.Web.UI.WebControls.Label lblPermiso;
        protected global::System.Web.UI.WebControls.DropDownList ddlPermiso;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_RolPermisos;
    }
}
