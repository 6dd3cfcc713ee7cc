namespace TeltaLin
{
    public partial class Paciente_Nuevo
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtApellido_P;
        protected global::System.Web.UI.WebControls.TextBox txtApellido_M;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Nacimiento;
        protected global::System.Web.UI.WebControls.TextBox txtSexo;
        protected global::System.Web.UI.WebControls.TextBox txtTelefono;
        protected global::System.Web.UI.WebControls.TextBox txtCorreo;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Paciente_Nuevo;
    }
}
