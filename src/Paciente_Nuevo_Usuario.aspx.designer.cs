namespace TeltaLin
{
    public partial class Paciente_Nuevo_Usuario
    {
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtApellidoP;
        protected global::System.Web.UI.WebControls.TextBox txtApellidoM;
        protected global::System.Web.UI.WebControls.TextBox txtFechaNacimiento;
        protected global::System.Web.UI.WebControls.DropDownList ddlSexo;
        protected global::System.Web.UI.WebControls.TextBox txtTelefono;
        protected global::System.Web.UI.WebControls.TextBox txtCURP;
        protected global::System.Web.UI.WebControls.TextBox txtCorreo;
        protected global::System.Web.UI.WebControls.TextBox txtEspecialidad;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btn_Regresar;
    }
}
