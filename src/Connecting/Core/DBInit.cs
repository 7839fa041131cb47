/*
 * Provider-neutral database access through ADO.NET. InitDataBase stores the connection string and
 * provider factory in static fields shared by every caller, and it must run before any other
 * method. Each call opens its own connection, runs one command and disposes both, so nothing stays
 * open between calls. Arguments bind by position as parameters p0, p1 and so on, and reads copy
 * each column into the same-named property of the target object.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Reflection;

namespace Connecting.Core
{
    /// <summary>
    /// Acceso a la base de datos por medio del proveedor configurado en Web.config
    /// </summary>
    public static class DBInit
    {
        private static DbProviderFactory proveedor;
        private static string cadenaConexion;

        public static void InitDataBase(string connectionString, string providerName)
        {
            cadenaConexion = connectionString;
            proveedor = DbProviderFactories.GetFactory(providerName);
        }

        private static DbCommand Comando(string sql, object[] parametros)
        {
            var cn = proveedor.CreateConnection();
            cn.ConnectionString = cadenaConexion;
            cn.Open();
            var cmd = cn.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < parametros.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "p" + i;
                // A null argument goes as DBNull.Value, the ADO.NET marker for SQL NULL.
                p.Value = parametros[i] ?? DBNull.Value;
                cmd.Parameters.Add(p);
            }
            return cmd;
        }

        public static int Ejecutar(string sql, params object[] parametros)
        {
            using (var cmd = Comando(sql, parametros))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Llena un objeto por fila, cada columna en la propiedad del mismo nombre
        /// </summary>
        private static void Leer(string sql, object[] parametros, Func<object> nuevo)
        {
            using (var cmd = Comando(sql, parametros))
            using (cmd.Connection)
            using (var dr = cmd.ExecuteReader())
                while (dr.Read())
                {
                    var obj = nuevo();
                    for (int i = 0; i < dr.FieldCount; i++)
                    {
                        // Each selected column needs a public instance property of that name, case
                        // ignored (idpais fills IdPais). A NULL column leaves the property as it
                        // was, and any other value is converted to the property's type.
                        var prop = obj.GetType().GetProperty(dr.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                        if (!dr.IsDBNull(i)) prop.SetValue(obj, Convert.ChangeType(dr.GetValue(i), prop.PropertyType));
                    }
                }
        }

        public static List<T> Obtener<T>(string sql, params object[] parametros) where T : new()
        {
            var lista = new List<T>();
            Leer(sql, parametros, () => { var obj = new T(); lista.Add(obj); return obj; });
            return lista;
        }

        public static bool Llenar(object obj, string sql, params object[] parametros)
        {
            var existe = false;
            // The same object is filled for every row, so with several rows the last row's
            // non-null values win; true means at least one row came back.
            Leer(sql, parametros, () => { existe = true; return obj; });
            return existe;
        }
    }
}
