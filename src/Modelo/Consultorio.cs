/*
 * Reads and writes the Consultorio table through ConexionBD. grid_Consultorios binds every room to
 * a GridView, with IdConsultorio aliased to id_consultorio. crear, actualizar and borrar each run
 * one parameterized statement and return the rows affected, where 0 means no matching row or a
 * statement SQL Server refused.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Consultorio
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Consultorios(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT IdConsultorio AS id_consultorio, Nombre, Ubicacion, Descripcion, Activo FROM Consultorio");
            grid.DataBind();
        }

        /// <summary>
        /// activo is an int passed unchanged to the Activo column; no range is imposed here.
        /// </summary>
        public int crear(string nombre, string ubicacion, string descripcion, int activo)
        {
            return conexion.Ejecutar("INSERT INTO Consultorio (Nombre, Ubicacion, Descripcion, Activo) VALUES (@Nombre, @Ubicacion, @Descripcion, @Activo)",
                new SqlParameter("@Nombre", nombre), new SqlParameter("@Ubicacion", ubicacion),
                new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Activo", activo));
        }

        /// <summary>
        /// Overwrites all four columns, so unchanged fields must be passed with their current
        /// values.
        /// </summary>
        public int actualizar(int idConsultorio, string nombre, string ubicacion, string descripcion, int activo)
        {
            return conexion.Ejecutar("UPDATE Consultorio SET Nombre=@Nombre, Ubicacion=@Ubicacion, Descripcion=@Descripcion, Activo=@Activo WHERE IdConsultorio=@Id",
                new SqlParameter("@Id", idConsultorio), new SqlParameter("@Nombre", nombre), new SqlParameter("@Ubicacion", ubicacion),
                new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Activo", activo));
        }

        public int borrar(int idConsultorio)
        {
            return conexion.Ejecutar("DELETE FROM Consultorio WHERE IdConsultorio=@Id", new SqlParameter("@Id", idConsultorio));
        }
    }
}
