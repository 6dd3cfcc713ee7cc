namespace TeltaLin
{
    public partial class ForHistorial
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdHistorial;
        protected global::System.Web.UI.WebControls.TextBox txtIdPaciente;
        protected global::System.Web.UI.WebControls.TextBox txtFechaConsulta;
        protected global::System.Web.UI.WebControls.TextBox txtSintomas;
        protected global::System.Web.UI.WebControls.TextBox txtDiagnostico;
        protected global::System.Web.UI.WebControls.TextBox txtTratamientoSugerido;
        protected global::System.Web.UI.WebControls.TextBox txtObservaciones;
        protected global::System.Web.UI.WebControls.TextBox txtIdMedico;
        protected global::System.Web.UI.WebControls.TextBox txtPsicologo;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
