/*
 * Reads and writes the Prescripciones table for Web Forms pages. One method binds every
 * prescription row to a GridView. The others insert, update or delete a row through parameterized
 * statements, run on a ConexionBD that each object creates for itself. The grid method calls
 * DataBind itself, so a caller only passes the control. The write methods return the integer that
 * ConexionBD.Ejecutar gives back.
 */
using System;
using System.Data.SqlClient;
using System.Web.UI.WebControls;

namespace Modelo
{
    public class Nuevo_Prescripcion
    {
        /// <summary>
        /// Created with the object, so every Nuevo_Prescripcion holds its own ConexionBD; nothing
        /// in this class opens or closes it.
        /// </summary>
        private ConexionBD conexion = new ConexionBD();

        public void grid_Prescripciones(GridView grid)
        {
            // The column list fixes the grid's column order, and a column added to the table does
            // not appear in the grid until it is named here.
            grid.DataSource = conexion.Consultar("SELECT Id_Prescripcion, Id_Expediente, Id_Medico, Id_Tratamiento, Fecha_Prescripcion, Fecha_Inicio, Fecha_Fin, Observaciones, Estado FROM Prescripciones");
            grid.DataBind();
        }

        public int crear(int idExpediente, int idMedico, int idTratamiento, DateTime fechaPrescripcion, DateTime fechaInicio, DateTime fechaFin, string observaciones, string estado)
        {
            return conexion.Ejecutar("INSERT INTO Prescripciones (Id_Expediente, Id_Medico, Id_Tratamiento, Fecha_Prescripcion, Fecha_Inicio, Fecha_Fin, Observaciones, Estado) " +
                                     "VALUES (@IdExpediente, @IdMedico, @IdTratamiento, @FechaPrescripcion, @FechaInicio, @FechaFin, @Observaciones, @Estado)",
                new SqlParameter("@IdExpediente", idExpediente), new SqlParameter("@IdMedico", idMedico), new SqlParameter("@IdTratamiento", idTratamiento),
                new SqlParameter("@FechaPrescripcion", fechaPrescripcion), new SqlParameter("@FechaInicio", fechaInicio), new SqlParameter("@FechaFin", fechaFin),
                new SqlParameter("@Observaciones", observaciones), new SqlParameter("@Estado", estado));
        }

        public int actualizar(int idPrescripcion, int idExpediente, int idMedico, int idTratamiento, DateTime fechaPrescripcion, DateTime fechaInicio, DateTime fechaFin, string observaciones, string estado)
        {
            // Every column except Id_Prescripcion is overwritten, so callers must pass the current
            // values of the fields they mean to keep. An id that matches no row changes nothing.
            return conexion.Ejecutar("UPDATE Prescripciones SET Id_Expediente=@IdExpediente, Id_Medico=@IdMedico, Id_Tratamiento=@IdTratamiento, " +
                                     "Fecha_Prescripcion=@FechaPrescripcion, Fecha_Inicio=@FechaInicio, Fecha_Fin=@FechaFin, Observaciones=@Observaciones, " +
                                     "Estado=@Estado WHERE Id_Prescripcion=@Id",
                new SqlParameter("@Id", idPrescripcion), new SqlParameter("@IdExpediente", idExpediente), new SqlParameter("@IdMedico", idMedico),
                new SqlParameter("@IdTratamiento", idTratamiento), new SqlParameter("@FechaPrescripcion", fechaPrescripcion),
                new SqlParameter("@FechaInicio", fechaInicio), new SqlParameter("@FechaFin", fechaFin),
                new SqlParameter("@Observaciones", observaciones), new SqlParameter("@Estado", estado));
        }

        public int borrar(int idPrescripcion)
        {
            return conexion.Ejecutar("DELETE FROM Prescripciones WHERE Id_Prescripcion=@Id", new SqlParameter("@Id", idPrescripcion));
        }
    }
}
