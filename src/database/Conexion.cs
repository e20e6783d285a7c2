using System;
using System.Data.SQLite;
using System.IO;

namespace cylevik.database
{
    /// <summary>
    /// La base de datos es el archivo basedatos.db junto al ejecutable.
    /// </summary>
    class Conexion
    {
        public static readonly string rutaBD = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "basedatos.db");

        public SQLiteConnection get_connection()
        {
            return new SQLiteConnection("Data Source=" + rutaBD);
        }
    }
}
