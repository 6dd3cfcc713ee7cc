/*
 * Maintains the Diagnostico table through ConexionBD. One method binds all diagnoses to a GridView
 * under their own column names, and the other three run one parameterized write each. Those return
 * the affected row count, which is 0 both when Id_Diagnostico matches nothing and when SQL Server
 * rejects the statement.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Diagnosticos
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Diagnostico(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Diagnostico, Descripcion, Fecha, Id_Expediente FROM Diagnostico");
            grid.DataBind();
        }

        /// <summary>
        /// fecha is a string that SQL Server converts. Unconvertible text makes Ejecutar return 0.
        /// </summary>
        public int crear(string descripcion, string fecha, int idExpediente)
        {
            return conexion.Ejecutar("INSERT INTO Diagnostico (Descripcion, Fecha, Id_Expediente) VALUES (@Descripcion, @Fecha, @IdExpediente)",
                new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Fecha", fecha), new SqlParameter("@IdExpediente", idExpediente));
        }

        /// <summary>
        /// Every column is rewritten, so callers must resend the values that stay the same.
        /// </summary>
        public int actualizar(int idDiagnostico, string descripcion, string fecha, int idExpediente)
        {
            return conexion.Ejecutar("UPDATE Diagnostico SET Descripcion=@Descripcion, Fecha=@Fecha, Id_Expediente=@IdExpediente WHERE Id_Diagnostico=@Id",
                new SqlParameter("@Id", idDiagnostico), new SqlParameter("@Descripcion", descripcion),
                new SqlParameter("@Fecha", fecha), new SqlParameter("@IdExpediente", idExpediente));
        }

        public int borrar(int idDiagnostico)
        {
            return conexion.Ejecutar("DELETE FROM Diagnostico WHERE Id_Diagnostico=@Id", new SqlParameter("@Id", idDiagnostico));
        }
    }
}
