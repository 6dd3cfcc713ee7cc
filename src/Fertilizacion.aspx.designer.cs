namespace TeltaLin
{
    public partial class Fertilizacion
    {
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.GridView GridView1;
        protected global::System.Web.UI.WebControls.Button btn_Agregar;
        protected global::System.Web.UI.WebControls.Image Image5;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Image Image4;
        protected global::System.Web.UI.WebControls.Image Image3;
    }
}
