/*
 * Maintains the Paciente table through ConexionBD. grid_Paciente_Nuevo binds all patients with
 * IdPaciente aliased to Id_Paciente, so grid columns must bind to that name. crear and actualizar
 * pass all seven data fields as parameters, and borrar deletes by IdPaciente. Each write returns
 * Ejecutar's affected-row count, which is 0 for an unknown ID or for a statement SQL Server
 * refused. Each call opens and closes the connection itself.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Paciente
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Paciente_Nuevo(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT IdPaciente AS Id_Paciente, Nombre, ApellidoPaterno, ApellidoMaterno, FechaNacimiento, Sexo, Telefono, Correo FROM Paciente");
            grid.DataBind();
        }

        /// <summary>
        /// fechaNacimiento is a string that SQL Server converts on insert. Text it cannot read as a
        /// date raises a SqlException, which Ejecutar turns into a return of 0.
        /// </summary>
        public int crear(string nombre, string apellidoPaterno, string apellidoMaterno, string fechaNacimiento, string sexo, string telefono, string correo)
        {
            return conexion.Ejecutar("INSERT INTO Paciente (Nombre, ApellidoPaterno, ApellidoMaterno, FechaNacimiento, Sexo, Telefono, Correo) " +
                                     "VALUES (@Nombre, @ApellidoPaterno, @ApellidoMaterno, @FechaNacimiento, @Sexo, @Telefono, @Correo)",
                new SqlParameter("@Nombre", nombre), new SqlParameter("@ApellidoPaterno", apellidoPaterno),
                new SqlParameter("@ApellidoMaterno", apellidoMaterno), new SqlParameter("@FechaNacimiento", fechaNacimiento),
                new SqlParameter("@Sexo", sexo), new SqlParameter("@Telefono", telefono), new SqlParameter("@Correo", correo));
        }

        /// <summary>
        /// Every column is overwritten, so a change to one field, e.g. Correo, still requires the
        /// other six current values.
        /// </summary>
        public int actualizar(int idPaciente, string nombre, string apellidoPaterno, string apellidoMaterno, string fechaNacimiento, string sexo, string telefono, string correo)
        {
            return conexion.Ejecutar("UPDATE Paciente SET Nombre=@Nombre, ApellidoPaterno=@ApellidoPaterno, ApellidoMaterno=@ApellidoMaterno, " +
                                     "FechaNacimiento=@FechaNacimiento, Sexo=@Sexo, Telefono=@Telefono, Correo=@Correo WHERE IdPaciente=@Id",
                new SqlParameter("@Id", idPaciente), new SqlParameter("@Nombre", nombre), new SqlParameter("@ApellidoPaterno", apellidoPaterno),
                new SqlParameter("@ApellidoMaterno", apellidoMaterno), new SqlParameter("@FechaNacimiento", fechaNacimiento),
                new SqlParameter("@Sexo", sexo), new SqlParameter("@Telefono", telefono), new SqlParameter("@Correo", correo));
        }

        /// <summary>
        /// Returns 0 when no patient had that ID or the database refused the delete.
        /// </summary>
        public int borrar(int idPaciente)
        {
            return conexion.Ejecutar("DELETE FROM Paciente WHERE IdPaciente=@Id", new SqlParameter("@Id", idPaciente));
        }
    }
}
