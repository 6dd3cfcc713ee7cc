namespace TeltaLin
{
    public partial class Resultados_Laboratorio
    {
        protected global::System.Web.UI.WebControls.Label lblId_Resultados;
        protected global::System.Web.UI.WebControls.TextBox txtId_Resultados;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvIdResultados;
        protected global::System.Web.UI.WebControls.Label lblTipo_Estudio;
        protected global::System.Web.UI.WebControls.TextBox txtTipo_Estudio;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvTipoEstudio;
        protected global::System.Web.UI.WebControls.Label lblId_Paciente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvIdPaciente;
        protected global::System.Web.UI.WebControls.Label lblID_Laboratorista;
        protected global::System.Web.UI.WebControls.TextBox txtID_Laboratorista;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvIdLaboratorista;
        protected global::System.Web.UI.WebControls.Label lblResultados;
        protected global::System.Web.UI.WebControls.TextBox txtResultados;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvResultados;
        protected global::System.Web.UI.WebControls.Label lblfecha;
        protected global::System.Web.UI.WebControls.TextBox txtfecha;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFecha;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Resultados_Laboratorio;
    }
}
