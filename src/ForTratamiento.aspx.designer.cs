namespace TeltaLin
{
    public partial class ForTratamiento
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtIdTratamiento;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicio;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFin;
        protected global::System.Web.UI.WebControls.TextBox txtIdPaciente;
        protected global::System.Web.UI.WebControls.TextBox txtIdMedico;
        protected global::System.Web.UI.WebControls.Button btnAgregar;
        protected global::System.Web.UI.WebControls.Button btnActualizar;
        protected global::System.Web.UI.WebControls.Button btnBorrar;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
