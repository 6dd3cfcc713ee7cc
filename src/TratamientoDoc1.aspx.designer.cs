namespace TeltaLin
{
    public partial class TratamientoDoc1
    {
        protected global::System.Web.UI.WebControls.GridView gvTratamientos;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
