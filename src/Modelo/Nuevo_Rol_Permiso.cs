/*
 * Manages the Rol_Permiso link table, whose rows are identified by the pair of a role id and a
 * permission id rather than by an id of their own. The grid joins each link to Rol and Permiso to
 * show both names. The two drop-down fillers load the choices for a form, with each name as the
 * shown text and the id as the value. A caller reads those values back before calling agregar,
 * actualizar or borrar.
 */
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Rol_Permiso
    {
        private ConexionBD conexion = new ConexionBD();

        public void llenarGrid(GridView grid)
        {
            // Inner joins drop any link whose role or permission row is missing, so the grid can
            // list fewer rows than the table holds.
            grid.DataSource = conexion.Consultar("SELECT rp.Id_Rol, r.Nombre AS Rol, rp.Id_Permiso, p.Nombre AS Permiso FROM Rol_Permiso rp " +
                                                 "INNER JOIN Rol r ON r.Id_Rol = rp.Id_Rol INNER JOIN Permiso p ON p.Id_Permiso = rp.Id_Permiso");
            grid.DataBind();
        }

        public void llenarDropDownRoles(DropDownList lista)
        {
            lista.DataSource = conexion.Consultar("SELECT Id_Rol, Nombre FROM Rol");
            lista.DataTextField = "Nombre";
            lista.DataValueField = "Id_Rol";
            lista.DataBind();
        }

        public void llenarDropDownPermisos(DropDownList lista)
        {
            lista.DataSource = conexion.Consultar("SELECT Id_Permiso, Nombre FROM Permiso");
            lista.DataTextField = "Nombre";
            lista.DataValueField = "Id_Permiso";
            lista.DataBind();
        }

        public int agregar(int idRol, int idPermiso)
        {
            return conexion.Ejecutar("INSERT INTO Rol_Permiso (Id_Rol, Id_Permiso) VALUES (@IdRol, @IdPermiso)",
                new SqlParameter("@IdRol", idRol), new SqlParameter("@IdPermiso", idPermiso));
        }

        public int actualizar(int idRolAnterior, int idPermisoAnterior, int idRol, int idPermiso)
        {
            return conexion.Ejecutar("UPDATE Rol_Permiso SET Id_Rol=@IdRol, Id_Permiso=@IdPermiso WHERE Id_Rol=@IdRolAnterior AND Id_Permiso=@IdPermisoAnterior",
                new SqlParameter("@IdRol", idRol), new SqlParameter("@IdPermiso", idPermiso),
                new SqlParameter("@IdRolAnterior", idRolAnterior), new SqlParameter("@IdPermisoAnterior", idPermisoAnterior));
        }

        public int borrar(int idRol, int idPermiso)
        {
            return conexion.Ejecutar("DELETE FROM Rol_Permiso WHERE Id_Rol=@IdRol AND Id_Permiso=@IdPermiso",
                new SqlParameter("@IdRol", idRol), new SqlParameter("@IdPermiso", idPermiso));
        }
    }
}
