namespace TeltaLin
{
    public partial class Recepcion
    {
        protected global::System.Web.UI.WebControls.Label lblNombre_Usuario;
        protected global::System.Web.UI.WebControls.TextBox txtNombre_Usuario;
        protected global::System.Web.UI.WebControls.Label lblContrasena_Hash;
        protected global::System.Web.UI.WebControls.TextBox txtContrasena_Hash;
        protected global::System.Web.UI.WebControls.Label lblFecha_Registro;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Registro;
        protected global::System.Web.UI.WebControls.Label lblUltimo_Acceso;
        protected global::System.Web.UI.WebControls.TextBox txtUltimo_Acceso;
        protected global::System.Web.UI.WebControls.Label lblActivo;
        protected global::System.Web.UI.WebControls.TextBox txtActivo;
        protected global::System.Web.UI.WebControls.Label lblId_Paciente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente;
        protected global::System.Web.UI.WebControls.Label lblId_Cita;
        protected global::System.Web.UI.WebControls.TextBox txtId_Cita;
        protected global::System.Web.UI.WebControls.Label lblId_Paciente_Existe;
        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente_Existe;
        protected global::System.Web.UI.WebControls.Label lblId_Expediente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Expediente;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Recepcion;
    }
}
