/*
 * Maintains the Permiso table through ConexionBD. grid_Permisos binds every permission, and crear,
 * actualizar and borrar each run one parameterized statement and return the affected-row count. A
 * 0 covers both an unknown Id_Permiso and a statement that SQL Server rejected.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Permiso
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Permisos(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Permiso, Nombre, Descripcion, Codigo FROM Permiso");
            grid.DataBind();
        }

        /// <summary>
        /// codigo is an int written unchanged to Codigo; no uniqueness or range is checked here.
        /// </summary>
        public int crear(string nombre, string descripcion, int codigo)
        {
            return conexion.Ejecutar("INSERT INTO Permiso (Nombre, Descripcion, Codigo) VALUES (@Nombre, @Descripcion, @Codigo)",
                new SqlParameter("@Nombre", nombre), new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Codigo", codigo));
        }

        /// <summary>
        /// Rewrites Nombre, Descripcion and Codigo together, so unchanged fields must be passed
        /// with their current values.
        /// </summary>
        public int actualizar(int idPermiso, string nombre, string descripcion, int codigo)
        {
            return conexion.Ejecutar("UPDATE Permiso SET Nombre=@Nombre, Descripcion=@Descripcion, Codigo=@Codigo WHERE Id_Permiso=@Id",
                new SqlParameter("@Id", idPermiso), new SqlParameter("@Nombre", nombre),
                new SqlParameter("@Descripcion", descripcion), new SqlParameter("@Codigo", codigo));
        }

        public int borrar(int idPermiso)
        {
            return conexion.Ejecutar("DELETE FROM Permiso WHERE Id_Permiso=@Id", new SqlParameter("@Id", idPermiso));
        }
    }
}
