namespace TeltaLin
{
    public partial class Usuario_Roles
    {
        protected global::System.Web.UI.WebControls.Label lblId_Recepcion;
        protected global::System.Web.UI.WebControls.TextBox txtId_Recepcion;
        protected global::System.Web.UI.WebControls.Label lblId_Rol;
        protected global::System.Web.UI.WebControls.TextBox txtId_Rol;
        protected global::System.Web.UI.WebControls.Label lblFecha_Asignacion;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Asignacion;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_UsuarioRoles;
    }
}
