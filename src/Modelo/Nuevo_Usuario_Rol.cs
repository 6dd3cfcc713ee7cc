/*
 * Lists, inserts, updates and deletes rows of Usuario_Rol, which ties a Recepcion id to a Rol id
 * with an assignment date. It works through this object's own ConexionBD.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Usuario_Rol
    {
        private ConexionBD conexion = new ConexionBD();

        public void grid_UsuarioRoles(GridView grid)
        {
            grid.DataSource = conexion.Consultar("SELECT Id_Usuario_Rol, Id_Recepcion, Id_Rol, Fecha_Asignacion FROM Usuario_Rol");
            grid.DataBind();
        }

        public int crear(int idRecepcion, int idRol, DateTime fechaAsignacion)
        {
            return conexion.Ejecutar("INSERT INTO Usuario_Rol (Id_Recepcion, Id_Rol, Fecha_Asignacion) VALUES (@IdRecepcion, @IdRol, @FechaAsignacion)",
                new SqlParameter("@IdRecepcion", idRecepcion), new SqlParameter("@IdRol", idRol), new SqlParameter("@FechaAsignacion", fechaAsignacion));
        }

        public int actualizar(int idRecepcion, int idRol, DateTime fechaAsignacion)
        {
            // The row is found by the Recepcion and Rol pair, not by Id_Usuario_Rol, and only the
            // date changes. If the pair occurs more than once, every matching row gets the new
            // date.
            return conexion.Ejecutar("UPDATE Usuario_Rol SET Fecha_Asignacion=@FechaAsignacion WHERE Id_Recepcion=@IdRecepcion AND Id_Rol=@IdRol",
                new SqlParameter("@IdRecepcion", idRecepcion), new SqlParameter("@IdRol", idRol), new SqlParameter("@FechaAsignacion", fechaAsignacion));
        }

        public int borrar(int idRecepcion, int idRol)
        {
            // Likewise removes every row with this pair.
            return conexion.Ejecutar("DELETE FROM Usuario_Rol WHERE Id_Recepcion=@IdRecepcion AND Id_Rol=@IdRol",
                new SqlParameter("@IdRecepcion", idRecepcion), new SqlParameter("@IdRol", idRol));
        }
    }
}
