namespace TeltaLin
{
    public partial class Cita
    {
        protected global::System.Web.UI.WebControls.Label lblFecha;

        protected global::System.Web.UI.WebControls.TextBox txtFecha;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFecha;

        protected global::System.Web.UI.WebControls.Label lblHora;

        protected global::System.Web.UI.WebControls.TextBox txtHora;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHora;

        protected global::System.Web.UI.WebControls.Label lblMotivo;

        protected global::System.Web.UI.WebControls.TextBox txtMotivo;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMotivo;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revMotivo;

        protected global::System.Web.UI.WebControls.Label lblId_Medico;

        protected global::System.Web.UI.WebControls.TextBox txtId_Medico;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Medico;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Medico;

        protected global::System.Web.UI.WebControls.Label lblId_Paciente;

        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Paciente;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Paciente;

        protected global::System.Web.UI.WebControls.Label lblid_consultorio;

        protected global::System.Web.UI.WebControls.TextBox txtid_consultorio;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvid_consultorio;

        protected global::System.Web.UI.WebControls.RegularExpressionValidator revid_consultorio;

        protected global::System.Web.UI.WebControls.Button btn_Agregar;

        protected global::System.Web.UI.WebControls.Button btnActualizar;

        protected global::System.Web.UI.WebControls.GridView grid_Cita;
    }
}
