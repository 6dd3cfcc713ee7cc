using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace Modelo
{
    // Conexión a la base de datos de la clínica (cadena "TeltaLin" de Web.config).
    public class ConexionBD
    {
        public SqlConnection conectar = new SqlConnection(ConfigurationManager.ConnectionStrings["TeltaLin"].ConnectionString);

        public void AbrirConexion()
        {
            if (conectar.State == ConnectionState.Closed)
                conectar.Open();
        }

        public void CerrarConexion()
        {
            if (conectar.State != ConnectionState.Closed)
                conectar.Close();
        }

        // Llena una tabla con el resultado de la consulta (para los grids del Modelo).
        internal DataTable Consultar(string consulta)
        {
            DataTable tabla = new DataTable();
            try
            {
                AbrirConexion();
                using (SqlDataAdapter adaptador = new SqlDataAdapter(consulta, conectar))
                {
                    adaptador.Fill(tabla);
                }
            }
            finally
            {
                CerrarConexion();
            }
            return tabla;
        }

        // Ejecuta un INSERT, UPDATE o DELETE y devuelve las filas afectadas (0 si la base lo rechaza).
        internal int Ejecutar(string consulta, params SqlParameter[] parametros)
        {
            try
            {
                AbrirConexion();
                using (SqlCommand cmd = new SqlCommand(consulta, conectar))
                {
                    cmd.Parameters.AddRange(parametros);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (SqlException)
            {
                return 0;
            }
            finally
            {
                CerrarConexion();
            }
        }
    }
}
