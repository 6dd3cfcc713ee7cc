namespace TeltaLin {
    
    
    public partial class Cita_Usuario {
        
        /// <summary>
        /// Control lblFecha.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFecha;

        /// <summary>
        /// Control txtFecha.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFecha;

        /// <summary>
        /// Control rfvFecha.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFecha;

        /// <summary>
        /// Control lblHora.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblHora;

        /// <summary>
        /// Control txtHora.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtHora;

        /// <summary>
        /// Control rfvHora.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvHora;

        /// <summary>
        /// Control lblMotivo.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblMotivo;

        /// <summary>
        /// Control txtMotivo.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtMotivo;

        /// <summary>
        /// Control rfvMotivo.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvMotivo;

        /// <summary>
        /// Control revMotivo.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revMotivo;

        /// <summary>
        /// Control lblId_Medico.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblId_Medico;

        /// <summary>
        /// Control txtId_Medico.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtId_Medico;

        /// <summary>
        /// Control rfvId_Medico.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Medico;

        /// <summary>
        /// Control revId_Medico.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Medico;

        /// <summary>
        /// Control lblId_Paciente.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblId_Paciente;

        /// <summary>
        /// Control txtId_Paciente.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtId_Paciente;

        /// <summary>
        /// Control rfvId_Paciente.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvId_Paciente;

        /// <summary>
        /// Control revId_Paciente.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revId_Paciente;

        /// <summary>
        /// Control lblid_consultorio.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblid_consultorio;

        /// <summary>
        /// Control txtid_consultorio.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtid_consultorio;

        /// <summary>
        /// Control rfvid_consultorio.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvid_consultorio;

        /// <summary>
        /// Control revid_consultorio.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revid_consultorio;

        /// <summary>
        /// Control btn_Agregar.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btn_Agregar;

        /// <summary>
        /// Control btnActualizar.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnActualizar;
    }
}
