/*
 * Lets a user pick a doctor, a day and a free hour, then hands the choice to CitasFormulario.aspx
 * through session keys. Hour buttons are created in code from Vista_Medicos_Todos, so they are
 * rebuilt on every postback from the date kept in hfFechaSeleccionada, before event handling,
 * which lets their Click events fire. The two hidden fields carry the chosen date and hour between
 * requests, and each change of doctor or date clears the chosen hour.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data.SqlClient;
using Modelo;
using System.Web.UI.HtmlControls;

namespace TeltaLin
{
    public partial class CalendarioCitas : System.Web.UI.Page
    {
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                CargarMedicos();
                PanelHorarios.Controls.Clear();
                hfHoraSeleccionada.Value = "";
                hfFechaSeleccionada.Value = "";
            }
            else
            {
               
                // Rebuilding here, in Page_Load, puts the dynamic buttons back in the control tree
                // with the same IDs before postback events are raised; without it, a click on an
                // hour would be lost.
                if (!string.IsNullOrEmpty(hfFechaSeleccionada.Value))
                {
                    MostrarHorarios(hfFechaSeleccionada.Value);
                }
            }
        }

        void CargarMedicos()
        {
            conexion.AbrirConexion();
            // The query is limited to a fixed list of doctor ids.
            SqlCommand cmd = new SqlCommand(
                "SELECT IdMedico, Nombre FROM Medico WHERE IdMedico IN (1,2,3,4)",
                conexion.conectar);
            SqlDataReader dr = cmd.ExecuteReader();
            ddlMedicos.Items.Clear();

            while (dr.Read())
            {
                ddlMedicos.Items.Add(
                    new ListItem(dr["Nombre"].ToString(), dr["IdMedico"].ToString()));
            }

            dr.Close();
            conexion.CerrarConexion();

            // Selecting the first doctor gives MostrarHorarios a value to read with int.Parse.
            if (ddlMedicos.Items.Count > 0)
                ddlMedicos.SelectedIndex = 0;
        }

        protected void ddlMedicos_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            hfHoraSeleccionada.Value = "";
            PanelHorarios.Controls.Clear();
            lblMensaje.Text = "";

            // SelectedDate is DateTime.MinValue when no day is chosen, so slots load only once a
            // date exists. Page_Load already drew the previous doctor's slots, hence the clear and
            // rebuild.
            if (Calendar1.SelectedDate != DateTime.MinValue)
            {
                string fecha = Calendar1.SelectedDate.ToString("yyyy-MM-dd");
                hfFechaSeleccionada.Value = fecha;
                MostrarHorarios(fecha);
            }
        }

        protected void Calendar1_SelectionChanged(object sender, EventArgs e)
        {
            string fecha = Calendar1.SelectedDate.ToString("yyyy-MM-dd");
            hfFechaSeleccionada.Value = fecha;

            hfHoraSeleccionada.Value = "";
            lblMensaje.Text = "";
            MostrarHorarios(fecha);
        }

        void MostrarHorarios(string fecha)
        {
            if (string.IsNullOrEmpty(fecha)) return;

            int idMedico = int.Parse(ddlMedicos.SelectedValue);
            PanelHorarios.Controls.Clear();

            conexion.AbrirConexion();
            SqlCommand cmd = new SqlCommand(
                "SELECT Hora, Estado FROM Vista_Medicos_Todos " +
                "WHERE Fecha = @Fecha AND IdMedico = @IdMedico", conexion.conectar);
            cmd.Parameters.AddWithValue("@Fecha", fecha);
            cmd.Parameters.AddWithValue("@IdMedico", idMedico);

            SqlDataReader dr = cmd.ExecuteReader();
            // The dictionary is keyed by hour text, so duplicate rows for one hour keep only the
            // last state read.
            Dictionary<string, string> horas = new Dictionary<string, string>();
            while (dr.Read())
            {
                string horaDb = dr["Hora"].ToString();
                string estadoDb = dr["Estado"].ToString();
                horas[horaDb] = estadoDb;
            }
            dr.Close();
            conexion.CerrarConexion();

            string horaSeleccionada = hfHoraSeleccionada.Value;

            
            foreach (var kvp in horas)
            {
                Button btn = new Button();
                btn.Text = kvp.Key;
                // Only an exact "Ocupado" state disables a slot; any other value is shown as
                // available.
                bool ocupado = (kvp.Value == "Ocupado");
                btn.CssClass = "horario-btn " + (ocupado ? "ocupado" : "disponible");
                btn.Enabled = !ocupado;

            
                if (!ocupado && kvp.Key == horaSeleccionada)
                {
                    btn.CssClass += " horario-seleccionado";
                }

                // IDs must be identical on each rebuild for the click to reach BtnHora_Click. For
                // example, "09:30" becomes btnHora0930.
                btn.ID = "btnHora" + kvp.Key.Replace(":", "");
                btn.CommandArgument = kvp.Key;
                btn.Click += BtnHora_Click;
                PanelHorarios.Controls.Add(btn);
            }
        }

        protected void BtnHora_Click(object sender, EventArgs e)
        {
            
            string hora = ((Button)sender).CommandArgument;
            hfHoraSeleccionada.Value = hora;

            if (Calendar1.SelectedDate != DateTime.MinValue)
            {
                hfFechaSeleccionada.Value = Calendar1.SelectedDate.ToString("yyyy-MM-dd");
            }

            lblMensaje.Text = "Hora seleccionada: " + hora;
            // Page_Load built the buttons before this hour was stored, so they are drawn again to
            // move the highlight to the new hour.
            MostrarHorarios(hfFechaSeleccionada.Value);
        }

      
        protected void btnAgendar_Click(object sender, EventArgs e)
        {
           
            if (string.IsNullOrEmpty(hfFechaSeleccionada.Value))
            {
                lblMensaje.ForeColor = Color.Red;
                lblMensaje.Text = "Selecciona una fecha.";
                return;
            }
            string fecha = hfFechaSeleccionada.Value;

        
            string hora = hfHoraSeleccionada.Value;

            if (string.IsNullOrEmpty(hora))
            {
                lblMensaje.ForeColor = Color.Red;
                lblMensaje.Text = "Selecciona una hora antes de agendar.";
                return;
            }
            // CitasFormulario reads these three keys on its first load.
            Session["fechaSeleccionada"] = fecha;
            Session["horaSeleccionada"] = hora;
            Session["idMedicoSeleccionado"] = ddlMedicos.SelectedValue;


            Response.Redirect("CitasFormulario.aspx");
        }
    }
}
