namespace TeltaLin
{
    public partial class CitasFormulario
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblPaciente;

        protected global::System.Web.UI.WebControls.Label lblMedico;

        protected global::System.Web.UI.WebControls.Label lblFecha;

        protected global::System.Web.UI.WebControls.Label lblHora;

        protected global::System.Web.UI.WebControls.DropDownList ddlConsultorio;

        protected global::System.Web.UI.WebControls.TextBox txtMotivo;

        protected global::System.Web.UI.WebControls.TextBox txtEstado;

        protected global::System.Web.UI.WebControls.Button btnCrearCita;

        protected global::System.Web.UI.WebControls.Button btnRegresar;

        protected global::System.Web.UI.WebControls.Button btnPago;

        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
