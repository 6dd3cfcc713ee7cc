namespace TeltaLin
{
    public partial class CalendarioCitas
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.DropDownList ddlMedicos;

        protected global::System.Web.UI.WebControls.Calendar Calendar1;

        protected global::System.Web.UI.WebControls.HiddenField hfHoraSeleccionada;

        protected global::System.Web.UI.WebControls.HiddenField hfFechaSeleccionada;

        protected global::System.Web.UI.WebControls.Panel PanelHorarios;

        protected global::System.Web.UI.WebControls.Button btnAgendar;

        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
