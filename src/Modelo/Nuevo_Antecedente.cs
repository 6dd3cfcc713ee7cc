/*
 * Maintains the Antecedentes table through ConexionBD. grid_Antecedentes binds every entry under
 * its stored column names. crear, actualizar and borrar each run one parameterized statement and
 * return the affected-row count, where 0 means no matching Id_Antecedente or a statement refused
 * by SQL Server. Here, unlike the string dates used elsewhere in the model, the registration date
 * arrives as a DateTime.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Antecedente
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Antecedentes(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Antecedente, Id_Expediente, Tipo, Descripcion, Gravedad, Fecha_Registro FROM Antecedentes");
            grid.DataBind();
        }

        /// <summary>
        /// Because fechaRegistro is a DateTime, SqlParameter infers a date type for it and no text
        /// parsing happens in SQL Server.
        /// </summary>
        public int crear(int idExpediente, string tipo, string descripcion, string gravedad, DateTime fechaRegistro)
        {
            return conexion.Ejecutar("INSERT INTO Antecedentes (Id_Expediente, Tipo, Descripcion, Gravedad, Fecha_Registro) " +
                                     "VALUES (@IdExpediente, @Tipo, @Descripcion, @Gravedad, @FechaRegistro)",
                new SqlParameter("@IdExpediente", idExpediente), new SqlParameter("@Tipo", tipo), new SqlParameter("@Descripcion", descripcion),
                new SqlParameter("@Gravedad", gravedad), new SqlParameter("@FechaRegistro", fechaRegistro));
        }

        /// <summary>
        /// All five data columns are rewritten, so the caller supplies current values for those it
        /// is not changing.
        /// </summary>
        public int actualizar(int idAntecedente, int idExpediente, string tipo, string descripcion, string gravedad, DateTime fechaRegistro)
        {
            return conexion.Ejecutar("UPDATE Antecedentes SET Id_Expediente=@IdExpediente, Tipo=@Tipo, Descripcion=@Descripcion, " +
                                     "Gravedad=@Gravedad, Fecha_Registro=@FechaRegistro WHERE Id_Antecedente=@Id",
                new SqlParameter("@Id", idAntecedente), new SqlParameter("@IdExpediente", idExpediente), new SqlParameter("@Tipo", tipo),
                new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Gravedad", gravedad), new SqlParameter("@FechaRegistro", fechaRegistro));
        }

        /// <summary>
        /// Returns 0 when no entry had that ID or the delete was refused.
        /// </summary>
        public int borrar(int idAntecedente)
        {
            return conexion.Ejecutar("DELETE FROM Antecedentes WHERE Id_Antecedente=@Id", new SqlParameter("@Id", idAntecedente));
        }
    }
}
