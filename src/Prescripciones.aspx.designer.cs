namespace TeltaLin
{
    public partial class Prescripciones
    {
        protected global::System.Web.UI.WebControls.Label lblId_Expediente;
        protected global::System.Web.UI.WebControls.TextBox txtId_Expediente;
        protected global::System.Web.UI.WebControls.Label lblId_Medico;
        protected global::System.Web.UI.WebControls.TextBox txtId_Medico;
        protected global::System.Web.UI.WebControls.Label lblId_Tratamiento;
        protected global::System.Web.UI.WebControls.TextBox txtId_Tratamiento;
        protected global::System.Web.UI.WebControls.Label lblFecha_Prescripcion;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Prescripcion;
        protected global::System.Web.UI.WebControls.Label lblFecha_Inicio;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Inicio;
        protected global::System.Web.UI.WebControls.Label lblFecha_Fin;
        protected global::System.Web.UI.WebControls.TextBox txtFecha_Fin;
        protected global::System.Web.UI.WebControls.Label lblObservaciones;
        protected global::System.Web.UI.WebControls.TextBox txtObservaciones;
        protected global::System.Web.UI.WebControls.Label lblEstado;
        protected global::System.Web.UI.WebControls.TextBox txtEstado;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.GridView grid_Prescripciones;
    }
}
