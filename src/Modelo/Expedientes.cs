/*
 * Maintains the Expediente table through ConexionBD. grid_Expediente binds all records, and crear,
 * actualizar and borrar each issue one parameterized statement whose affected-row count is
 * returned. A result of 0 covers both an unknown Id_Expediente and a statement refused by SQL
 * Server. Each call opens and closes its own connection.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Expedientes
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Expediente(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Expediente, Historial_Clinico, Id_Paciente, Id_Medico FROM Expediente");
            grid.DataBind();
        }

        public int crear(string historialClinico, int idPaciente, int idMedico)
        {
            return conexion.Ejecutar("INSERT INTO Expediente (Historial_Clinico, Id_Paciente, Id_Medico) VALUES (@HistorialClinico, @IdPaciente, @IdMedico)",
                new SqlParameter("@HistorialClinico", historialClinico), new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdMedico", idMedico));
        }

        /// <summary>
        /// Rewrites Historial_Clinico and both IDs together, so callers must pass current values
        /// for fields they are not changing.
        /// </summary>
        public int actualizar(int idExpediente, string historialClinico, int idPaciente, int idMedico)
        {
            return conexion.Ejecutar("UPDATE Expediente SET Historial_Clinico=@HistorialClinico, Id_Paciente=@IdPaciente, Id_Medico=@IdMedico WHERE Id_Expediente=@Id",
                new SqlParameter("@Id", idExpediente), new SqlParameter("@HistorialClinico", historialClinico),
                new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdMedico", idMedico));
        }

        /// <summary>
        /// Returns 0 when no record had that ID or the database refused the delete.
        /// </summary>
        public int borrar(int idExpediente)
        {
            return conexion.Ejecutar("DELETE FROM Expediente WHERE Id_Expediente=@Id", new SqlParameter("@Id", idExpediente));
        }
    }
}
