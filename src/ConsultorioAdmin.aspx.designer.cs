namespace TeltaLin {
    
    
    public partial class ConsultorioAdmin {
        
        /// <summary>
        /// Control gvConsultorio.
        /// </summary>
        /// <remarks>
        /// Campo generado automáticamente.
        /// Para modificarlo, mueva la declaración del campo del archivo del diseñador al archivo de código subyacente.
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gvConsultorio;

        /// <summary>
        /// Control btnRegresar.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnRegresar;
    }
}
