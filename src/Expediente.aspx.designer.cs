namespace TeltaLin
{
    public partial class Expediente
    {
        protected global::System.Web.UI.WebControls.Label lblHistorial_Clinico;
        protected global::System.Web.UI.WebControls.TextBox txtHistorial_Clinico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHistorial_Clinico;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revHistorial_Clinico;
        protected global::System.Web.UI.WebControls.Label lblId_Paciente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Paciente;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Paciente;
        protected global::System.Web.UI.WebControls.Label lblId_Medico;
        protected global::System.Web.UI.WebControls.TextBox txtId_Medico;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Medico;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Medico;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Expediente;
    }
}
