/*
 * Maintains the Detalles_Tratamiento table through ConexionBD. grid_Detalles_Tratamiento binds
 * every detail row, and the three write methods each run one parameterized statement. They return
 * the affected-row count, which is 0 when Id_Detalle_Tratamiento matches nothing or when SQL
 * Server rejects the statement. Each call opens and closes its own connection.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Detalle_Tratamiento
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Detalles_Tratamiento(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Detalle_Tratamiento, Id_Tratamiento, Frecuencia, Duracion_Dias, Instrucciones_Especificas FROM Detalles_Tratamiento");
            grid.DataBind();
        }

        /// <summary>
        /// duracionDias is passed as a string. If the column needs a number, non-numeric text fails
        /// in SQL Server and Ejecutar returns 0, so e.g. "7" would be accepted but "siete" would
        /// not.
        /// </summary>
        public int crear(int idTratamiento, string frecuencia, string duracionDias, string instrucciones)
        {
            return conexion.Ejecutar("INSERT INTO Detalles_Tratamiento (Id_Tratamiento, Frecuencia, Duracion_Dias, Instrucciones_Especificas) " +
                                     "VALUES (@IdTratamiento, @Frecuencia, @DuracionDias, @Instrucciones)",
                new SqlParameter("@IdTratamiento", idTratamiento), new SqlParameter("@Frecuencia", frecuencia),
                new SqlParameter("@DuracionDias", duracionDias), new SqlParameter("@Instrucciones", instrucciones));
        }

        /// <summary>
        /// Sets all four data columns at once, so unchanged values must be passed again.
        /// </summary>
        public int actualizar(int idDetalle, int idTratamiento, string frecuencia, string duracionDias, string instrucciones)
        {
            return conexion.Ejecutar("UPDATE Detalles_Tratamiento SET Id_Tratamiento=@IdTratamiento, Frecuencia=@Frecuencia, Duracion_Dias=@DuracionDias, " +
                                     "Instrucciones_Especificas=@Instrucciones WHERE Id_Detalle_Tratamiento=@Id",
                new SqlParameter("@Id", idDetalle), new SqlParameter("@IdTratamiento", idTratamiento), new SqlParameter("@Frecuencia", frecuencia),
                new SqlParameter("@DuracionDias", duracionDias), new SqlParameter("@Instrucciones", instrucciones));
        }

        /// <summary>
        /// Returns 1 for a deleted detail and 0 when none had that ID or the delete was refused.
        /// </summary>
        public int borrar(int idDetalle)
        {
            return conexion.Ejecutar("DELETE FROM Detalles_Tratamiento WHERE Id_Detalle_Tratamiento=@Id", new SqlParameter("@Id", idDetalle));
        }
    }
}
