namespace TeltaLin
{
    public partial class UsuarioAdmin
    {
        protected global::System.Web.UI.WebControls.GridView gvUsuario;
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
