/*
 * Reads and writes the ResultadoLaboratorio table for Web Forms pages. It binds all rows to a
 * GridView and inserts, updates or deletes one row by IdResultado, through parameterized
 * statements on this object's own ConexionBD.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Resultados_Laboratorios
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Resultados_Laboratorio(GridView grid)
        {
            // The aliases rename the table's columns (IdResultado becomes Id_Resultados, and so
            // on). Grid columns or code bound by field name must use the aliases, not the table's
            // names.
            grid.DataSource = conexion.Consultar("SELECT IdResultado AS Id_Resultados, TipoEstudio AS Tipo_Estudio, IdPaciente AS Id_Paciente, " +
                                                 "IdLaboratorista AS ID_Laboratorista, Resultado AS Resultados, Fecha FROM ResultadoLaboratorio");
            grid.DataBind();
        }

        /// <summary>
        /// fecha is a string, so the parameter goes to the server as text. If Fecha is a date
        /// column, the server converts that text, and a text it cannot read makes the statement
        /// fail.
        /// </summary>
        public int crear(string tipoEstudio, int idPaciente, int idLaboratorista, string resultados, string fecha)
        {
            return conexion.Ejecutar("INSERT INTO ResultadoLaboratorio (TipoEstudio, Resultado, Fecha, IdPaciente, IdLaboratorista) " +
                                     "VALUES (@TipoEstudio, @Resultado, @Fecha, @IdPaciente, @IdLaboratorista)",
                new SqlParameter("@TipoEstudio", tipoEstudio), new SqlParameter("@Resultado", resultados), new SqlParameter("@Fecha", fecha),
                new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdLaboratorista", idLaboratorista));
        }

        public int actualizar(int idResultados, string tipoEstudio, int idPaciente, int idLaboratorista, string resultados, string fecha)
        {
            return conexion.Ejecutar("UPDATE ResultadoLaboratorio SET TipoEstudio=@TipoEstudio, Resultado=@Resultado, Fecha=@Fecha, " +
                                     "IdPaciente=@IdPaciente, IdLaboratorista=@IdLaboratorista WHERE IdResultado=@Id",
                new SqlParameter("@Id", idResultados), new SqlParameter("@TipoEstudio", tipoEstudio), new SqlParameter("@Resultado", resultados),
                new SqlParameter("@Fecha", fecha), new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdLaboratorista", idLaboratorista));
        }

        public int borrar(int idResultados)
        {
            return conexion.Ejecutar("DELETE FROM ResultadoLaboratorio WHERE IdResultado=@Id", new SqlParameter("@Id", idResultados));
        }
    }
}
