/*
 * Maintains the Medico table through ConexionBD. grid_Medico binds all doctors with IdMedico
 * aliased to Id_Medico, so bound grid columns must use that name. crear and actualizar send all
 * seven data columns as parameters, and borrar removes by IdMedico. Each write returns the
 * affected-row count from Ejecutar, with 0 for no matching row or a statement that SQL Server
 * rejected. Every call opens and closes the connection itself.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Medicos
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Medico(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT IdMedico AS Id_Medico, Nombre, ApellidoPaterno, ApellidoMaterno, Especialidad, Telefono, Correo, Id_Resultados FROM Medico");
            grid.DataBind();
        }

        /// <summary>
        /// All text fields, telefono included, go in as strings, while idResultados is an int
        /// written to Id_Resultados.
        /// </summary>
        public int crear(string nombre, string apellidoPaterno, string apellidoMaterno, string especialidad, string telefono, string correo, int idResultados)
        {
            return conexion.Ejecutar("INSERT INTO Medico (Nombre, ApellidoPaterno, ApellidoMaterno, Especialidad, Telefono, Correo, Id_Resultados) " +
                                     "VALUES (@Nombre, @ApellidoPaterno, @ApellidoMaterno, @Especialidad, @Telefono, @Correo, @IdResultados)",
                new SqlParameter("@Nombre", nombre), new SqlParameter("@ApellidoPaterno", apellidoPaterno),
                new SqlParameter("@ApellidoMaterno", apellidoMaterno), new SqlParameter("@Especialidad", especialidad),
                new SqlParameter("@Telefono", telefono), new SqlParameter("@Correo", correo), new SqlParameter("@IdResultados", idResultados));
        }

        /// <summary>
        /// Overwrites every column, so the caller must pass the current value of each field it
        /// leaves alone; e.g. changing only Telefono still needs the other six values.
        /// </summary>
        public int actualizar(int idMedico, string nombre, string apellidoPaterno, string apellidoMaterno, string especialidad, string telefono, string correo, int idResultados)
        {
            return conexion.Ejecutar("UPDATE Medico SET Nombre=@Nombre, ApellidoPaterno=@ApellidoPaterno, ApellidoMaterno=@ApellidoMaterno, " +
                                     "Especialidad=@Especialidad, Telefono=@Telefono, Correo=@Correo, Id_Resultados=@IdResultados WHERE IdMedico=@Id",
                new SqlParameter("@Id", idMedico), new SqlParameter("@Nombre", nombre), new SqlParameter("@ApellidoPaterno", apellidoPaterno),
                new SqlParameter("@ApellidoMaterno", apellidoMaterno), new SqlParameter("@Especialidad", especialidad),
                new SqlParameter("@Telefono", telefono), new SqlParameter("@Correo", correo), new SqlParameter("@IdResultados", idResultados));
        }

        /// <summary>
        /// Returns 1 when the doctor existed and was deleted, and 0 when no row matched or the
        /// delete was refused.
        /// </summary>
        public int borrar(int idMedico)
        {
            return conexion.Ejecutar("DELETE FROM Medico WHERE IdMedico=@Id", new SqlParameter("@Id", idMedico));
        }
    }
}
