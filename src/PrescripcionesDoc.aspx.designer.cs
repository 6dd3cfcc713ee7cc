namespace TeltaLin
{
    public partial class PrescripcionesDoc
    {
        protected global::System.Web.UI.WebControls.GridView gvPrescripciones;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
