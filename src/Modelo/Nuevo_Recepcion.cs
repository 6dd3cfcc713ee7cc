/*
 * Reads and writes the Recepcion table, whose rows hold a user name, a password hash, a
 * registration date, a last-access time, an active flag and four ids. One method binds all rows to
 * a GridView. The others insert, update or delete a row through parameterized statements on a
 * ConexionBD that each object creates. The hash arrives already computed, and nothing here hashes
 * or compares a password.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Recepcion
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Recepcion(GridView grid)
        {
            // Ultimo_Acceso is cast to an 8-character text, so a time such as 14:05:30.1234567
            // reaches the grid as 14:05:30.
            grid.DataSource = conexion.Consultar("SELECT Id_Recepcion, Nombre_Usuario, Contrasena_Hash, Fecha_Registro, CAST(Ultimo_Acceso AS VARCHAR(8)) AS Ultimo_Acceso, Activo, " +
                                                 "Id_Paciente, Id_Cita, Id_Paciente_Existe, Id_Expediente FROM Recepcion");
            grid.DataBind();
        }

        /// <summary>
        /// A TimeSpan parameter is sent as a SQL time, so ultimoAcceso must be non-negative and
        /// under 24 hours. activo travels as an int, not a bool.
        /// </summary>
        public int crear(string nombreUsuario, string contrasenaHash, DateTime fechaRegistro, TimeSpan ultimoAcceso, int activo,
                         int idPaciente, int idCita, int idPacienteExiste, int idExpediente)
        {
            return conexion.Ejecutar("INSERT INTO Recepcion (Nombre_Usuario, Contrasena_Hash, Fecha_Registro, Ultimo_Acceso, Activo, Id_Paciente, Id_Cita, " +
                                     "Id_Paciente_Existe, Id_Expediente) VALUES (@NombreUsuario, @ContrasenaHash, @FechaRegistro, @UltimoAcceso, @Activo, " +
                                     "@IdPaciente, @IdCita, @IdPacienteExiste, @IdExpediente)",
                new SqlParameter("@NombreUsuario", nombreUsuario), new SqlParameter("@ContrasenaHash", contrasenaHash),
                new SqlParameter("@FechaRegistro", fechaRegistro), new SqlParameter("@UltimoAcceso", ultimoAcceso), new SqlParameter("@Activo", activo),
                new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdCita", idCita),
                new SqlParameter("@IdPacienteExiste", idPacienteExiste), new SqlParameter("@IdExpediente", idExpediente));
        }

        public int actualizar(int idRecepcion, string nombreUsuario, string contrasenaHash, DateTime fechaRegistro, TimeSpan ultimoAcceso, int activo,
                              int idPaciente, int idCita, int idPacienteExiste, int idExpediente)
        {
            // All nine columns are rewritten from the arguments. An edit of one field must
            // therefore pass the stored hash and every other value back unchanged, or they are
            // replaced.
            return conexion.Ejecutar("UPDATE Recepcion SET Nombre_Usuario=@NombreUsuario, Contrasena_Hash=@ContrasenaHash, Fecha_Registro=@FechaRegistro, " +
                                     "Ultimo_Acceso=@UltimoAcceso, Activo=@Activo, Id_Paciente=@IdPaciente, Id_Cita=@IdCita, " +
                                     "Id_Paciente_Existe=@IdPacienteExiste, Id_Expediente=@IdExpediente WHERE Id_Recepcion=@Id",
                new SqlParameter("@Id", idRecepcion), new SqlParameter("@NombreUsuario", nombreUsuario), new SqlParameter("@ContrasenaHash", contrasenaHash),
                new SqlParameter("@FechaRegistro", fechaRegistro), new SqlParameter("@UltimoAcceso", ultimoAcceso), new SqlParameter("@Activo", activo),
                new SqlParameter("@IdPaciente", idPaciente), new SqlParameter("@IdCita", idCita),
                new SqlParameter("@IdPacienteExiste", idPacienteExiste), new SqlParameter("@IdExpediente", idExpediente));
        }

        public int borrar(int idRecepcion)
        {
            return conexion.Ejecutar("DELETE FROM Recepcion WHERE Id_Recepcion=@Id", new SqlParameter("@Id", idRecepcion));
        }
    }
}
