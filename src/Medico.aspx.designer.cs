namespace TeltaLin
{
    public partial class Medico
    {
        protected global::System.Web.UI.WebControls.Label lblNombre;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvNombre;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revNombre;
        protected global::System.Web.UI.WebControls.Label lblApellido_P;
        protected global::System.Web.UI.WebControls.TextBox txtApellido_P;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvApellidoP;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revApellidoP;
        protected global::System.Web.UI.WebControls.Label lblApellido_M;
        protected global::System.Web.UI.WebControls.TextBox txtApellido_M;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvApellidoM;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revApellidoM;
        protected global::System.Web.UI.WebControls.Label lblEspecialidad;
        protected global::System.Web.UI.WebControls.TextBox txtEspecialidad;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvEspecialidad;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revEspecialidad;
        protected global::System.Web.UI.WebControls.Label lblTelefono;
        protected global::System.Web.UI.WebControls.TextBox txtTelefono;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTelefono;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revTelefono;
        protected global::System.Web.UI.WebControls.Label lblCorreo;
        protected global::System.Web.UI.WebControls.TextBox txtCorreo;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCorreo;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revCorreo;
        protected global::System.Web.UI.WebControls.Label lblId_Resultados;
        protected global::System.Web.UI.WebControls.TextBox txtId_Resultados;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Resultados;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Resultados;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Medico;
    }
}
