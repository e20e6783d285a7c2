using System;
using System.IO;
using System.Windows.Forms;
using cylevik.database;

namespace cylevik
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // crearDB borra todas las tablas, así que solo se llama cuando aún no hay base de datos.
            if (!File.Exists(Conexion.rutaBD))
            {
                DAO.crearDB();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new admin.visualizarImportes());
        }
    }
}
