/*
 * Lists the Rol table into a GridView and inserts, rewrites or deletes roles by Id_Rol. It uses
 * parameterized statements on this object's own ConexionBD and returns what Ejecutar returns.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Rol
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_Roles(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Rol, Nombre, Descripcion FROM Rol");
            grid.DataBind();
        }

        public int crear(string nombre, string descripcion)
        {
            return conexion.Ejecutar("INSERT INTO Rol (Nombre, Descripcion) VALUES (@Nombre, @Descripcion)",
                new SqlParameter("@Nombre", nombre), new SqlParameter("@Descripcion", descripcion));
        }

        public int actualizar(int idRol, string nombre, string descripcion)
        {
            // Both Nombre and Descripcion are replaced, so a caller who keeps one must pass its
            // current value.
            return conexion.Ejecutar("UPDATE Rol SET Nombre=@Nombre, Descripcion=@Descripcion WHERE Id_Rol=@Id",
                new SqlParameter("@Id", idRol), new SqlParameter("@Nombre", nombre), new SqlParameter("@Descripcion", descripcion));
        }

        public int borrar(int idRol)
        {
            return conexion.Ejecutar("DELETE FROM Rol WHERE Id_Rol=@Id", new SqlParameter("@Id", idRol));
        }
    }
}
