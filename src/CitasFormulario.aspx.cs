/*
 * Completes a booking started on CalendarioCitas.aspx. On first load it shows the date, hour and
 * doctor held in session, fills the consultorio list, and looks up the patient by the CURP in
 * session, storing IdPaciente back into session. Creating the appointment requires a consultorio
 * to be chosen and both session ids to parse, and then inserts one Cita row with parameters. The
 * other buttons redirect back to the calendar or to ForPago.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Data.SqlClient;
using Modelo;
using System.Web.UI.HtmlControls;

namespace TeltaLin
{
    public partial class CitasFormulario : System.Web.UI.Page
    {
        ConexionBD conexion = new ConexionBD();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The ?. operator turns a missing session entry into null, which leaves the label
                // empty instead of throwing.
                lblFecha.Text = Session["fechaSeleccionada"]?.ToString();
                lblHora.Text = Session["horaSeleccionada"]?.ToString();

                CargarNombreMedico(Session["idMedicoSeleccionado"]?.ToString());
                CargarConsultorios();
                CargarDatosPaciente();
            }
        }

        void CargarNombreMedico(string idMedico)
        {
            if (string.IsNullOrEmpty(idMedico)) return;

            conexion.AbrirConexion();
            SqlCommand cmd = new SqlCommand("SELECT Nombre FROM Medico WHERE IdMedico = @Id", conexion.conectar);
            cmd.Parameters.AddWithValue("@Id", idMedico);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
                lblMedico.Text = "Médico: " + dr["Nombre"].ToString();
            dr.Close();
            conexion.CerrarConexion();
        }

        void CargarConsultorios()
        {
            conexion.AbrirConexion();
            SqlCommand cmd = new SqlCommand("SELECT IdConsultorio, Nombre FROM Consultorio", conexion.conectar);
            SqlDataReader dr = cmd.ExecuteReader();
            ddlConsultorio.Items.Clear();
            // The placeholder sits at index 0 so btnCrearCita_Click can reject it by index; its
            // value is its own text, which would not parse as an id.
            ddlConsultorio.Items.Add("Seleccione consultorio");
            while (dr.Read())
            {
                ddlConsultorio.Items.Add(new ListItem(dr["Nombre"].ToString(), dr["IdConsultorio"].ToString()));
            }
            dr.Close();
            conexion.CerrarConexion();
        }

        void CargarDatosPaciente()
        {
            string curp = Session["curpPaciente"]?.ToString();
            if (string.IsNullOrEmpty(curp)) return;

            conexion.AbrirConexion();
            SqlCommand cmd = new SqlCommand("SELECT IdPaciente, Nombre FROM Paciente WHERE CURP = @CURP", conexion.conectar);
            cmd.Parameters.AddWithValue("@CURP", curp);
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                // IdPaciente is kept in session because btnCrearCita_Click runs on a later
                // postback and reads it from there. With no CURP or no match it is not set, and
                // booking is refused.
                Session["IdPaciente"] = dr["IdPaciente"].ToString();
                lblPaciente.Text = "Paciente: " + dr["Nombre"].ToString();
                lblPaciente.Visible = true;
            }
            dr.Close();
            conexion.CerrarConexion();
        }

        protected void btnCrearCita_Click(object sender, EventArgs e)
        {
            // Index 0 is the placeholder and -1 means nothing is selected, so both cases stop here
            // before int.Parse runs on the selected value.
            if (ddlConsultorio.SelectedIndex <= 0)
            {
                lblMensaje.Text = "Seleccione un consultorio.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }

            string fecha = Session["fechaSeleccionada"]?.ToString();
            string hora = Session["horaSeleccionada"]?.ToString();
            // Missing session entries become null and fail TryParse, so a user who skipped the
            // calendar or the CURP lookup gets this message instead of an insert.
            if (!int.TryParse(Session["idMedicoSeleccionado"]?.ToString(), out int idMedico) ||
                !int.TryParse(Session["IdPaciente"]?.ToString(), out int idPaciente))
            {
                lblMensaje.Text = "Ingrese con su CURP y elija médico, fecha y hora antes de crear la cita.";
                lblMensaje.ForeColor = Color.Red;
                return;
            }
            int idConsultorio = int.Parse(ddlConsultorio.SelectedValue);
            string motivo = txtMotivo.Text;

            try
            {
                conexion.AbrirConexion();
                SqlCommand cmd = new SqlCommand(
                    "INSERT INTO Cita (Fecha, Hora, Motivo, IdPaciente, IdMedico, IdConsultorio)" +
                    "VALUES (@Fecha, @Hora, @Motivo, @IdPaciente, @IdMedico, @IdConsultorio)",
                    conexion.conectar);
                cmd.Parameters.AddWithValue("@Fecha", fecha);
                cmd.Parameters.AddWithValue("@Hora", hora);
                cmd.Parameters.AddWithValue("@Motivo", motivo);
                cmd.Parameters.AddWithValue("@IdPaciente", idPaciente);
                cmd.Parameters.AddWithValue("@IdMedico", idMedico);
                cmd.Parameters.AddWithValue("@IdConsultorio", idConsultorio);
                // If the insert throws, finally still closes the connection, and the exception
                // skips the success message below.
                cmd.ExecuteNonQuery();
            }
            finally
            {
                conexion.CerrarConexion();
            }

            lblMensaje.ForeColor = Color.Green;
            lblMensaje.Text = "¡Cita creada exitosamente!";
        }

        protected void btnRegresar_Click(object sender, EventArgs e)
        {
            Response.Redirect("CalendarioCitas.aspx");
        }

        protected void btnPago_Click(object sender, EventArgs e)
        {
            Response.Redirect("ForPago.aspx");
        }
    }
}
