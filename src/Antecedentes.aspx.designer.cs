namespace TeltaLin
{
    public partial class Antecedentes
    {
        protected global::System.Web.UI.WebControls.Label lblId_Expediente;

        protected global::System.Web.UI.WebControls.TextBox txtId_Expediente;

        protected global::System.Web.UI.WebControls.Label lblTipo;

        protected global::System.Web.UI.WebControls.TextBox txtTipo;

        protected global::System.Web.UI.WebControls.Label lblDescripcion;

        protected global::System.Web.UI.WebControls.TextBox txtDescripcion;

        protected global::System.Web.UI.WebControls.Label lblGravedad;

        protected global::System.Web.UI.WebControls.TextBox txtGravedad;

        protected global::System.Web.UI.WebControls.Label lblFecha_Registro;

        protected global::System.Web.UI.WebControls.TextBox txtFecha_Registro;

        protected global::System.Web.UI.WebControls.Button btnAgregar;

        protected global::System.Web.UI.WebControls.Button btnActualizar;

        protected global::System.Web.UI.WebControls.GridView grid_Antecedentes;
    }
}
