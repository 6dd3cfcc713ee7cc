/*
 * Wraps the Cita table for the UI. One method binds a GridView to all appointments, and three
 * others insert, update or delete a row through ConexionBD's Consultar and Ejecutar. Each call
 * opens and closes the connection itself, so the methods can be called in any order. The write
 * methods return ExecuteNonQuery's row count, and Ejecutar also returns 0 when SQL Server rejects
 * the statement, so a 0 covers both a missing IdCita and a refused statement.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Citas
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Cita(GridView grid)
        {
            // Aliases rename columns for the grid, e.g. IdCita becomes Id_Cita and IdConsultorio
            // becomes id_consultorio, so bound grid columns must use these names. Hora is cast to
            // text of at most eight characters.
            grid.DataSource = conexion.Consultar("SELECT IdCita AS Id_Cita, Fecha, CAST(Hora AS VARCHAR(8)) AS Hora, Motivo, IdMedico AS Id_Medico, IdPaciente AS Id_Paciente, IdConsultorio AS id_consultorio FROM Cita");
            grid.DataBind();
        }

        /// <summary>
        /// Fecha and Hora arrive as strings for SQL Server to convert. A value it cannot convert
        /// raises a SqlException inside Ejecutar, and the method then returns 0 instead of 1.
        /// </summary>
        public int crear(string fecha, string hora, string motivo, int idMedico, int idPaciente, int idConsultorio)
        {
            return conexion.Ejecutar("INSERT INTO Cita (Fecha, Hora, Motivo, IdMedico, IdPaciente, IdConsultorio) " +
                                     "VALUES (@Fecha, @Hora, @Motivo, @IdMedico, @IdPaciente, @IdConsultorio)",
                new SqlParameter("@Fecha", fecha), new SqlParameter("@Hora", hora), new SqlParameter("@Motivo", motivo),
                new SqlParameter("@IdMedico", idMedico), new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdConsultorio", idConsultorio));
        }

        /// <summary>
        /// Every column is overwritten, so callers must pass the current values of the fields they
        /// are not changing.
        /// </summary>
        public int actualizar(int idCita, string fecha, string hora, string motivo, int idMedico, int idPaciente, int idConsultorio)
        {
            return conexion.Ejecutar("UPDATE Cita SET Fecha=@Fecha, Hora=@Hora, Motivo=@Motivo, IdMedico=@IdMedico, IdPaciente=@IdPaciente, " +
                                     "IdConsultorio=@IdConsultorio WHERE IdCita=@Id",
                new SqlParameter("@Id", idCita), new SqlParameter("@Fecha", fecha), new SqlParameter("@Hora", hora), new SqlParameter("@Motivo", motivo),
                new SqlParameter("@IdMedico", idMedico), new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdConsultorio", idConsultorio));
        }

        /// <summary>
        /// Returns 1 when the appointment existed and was removed, and 0 when no row had that ID or
        /// the delete was refused.
        /// </summary>
        public int borrar(int idCita)
        {
            return conexion.Ejecutar("DELETE FROM Cita WHERE IdCita=@Id", new SqlParameter("@Id", idCita));
        }
    }
}
