using System;
using System.Data.SQLite;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using cylevik.database;

// Todas las pruebas comparten basedatos.db.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace cylevik.Tests
{
    static class Ayuda
    {
        /// <summary>
        /// Corre la acción mientras otro hilo le pasa cada ventana abierta a responder (por omisión
        /// la cierra: en Mono un MessageBox es un Form).
        /// </summary>
        public static T conDialogos<T>(Func<T> accion, Action<Form> responder = null)
        {
            responder = responder ?? (f => f.Close());
            bool fin = false;
            var hilo = new Thread(() =>
            {
                while (!Volatile.Read(ref fin))
                {
                    Thread.Sleep(300);
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        try { f.BeginInvoke(new Action(() => responder(f))); } catch (Exception) { }
                    }
                }
            });
            hilo.Start();
            try { return accion(); }
            finally { Volatile.Write(ref fin, true); hilo.Join(); }
        }

        /// <summary>
        /// Corre una sentencia con los valores como @p0, @p1... y da la primera columna de la primera fila.
        /// </summary>
        public static object sql(string texto, params object[] valores)
        {
            using (SQLiteConnection conectarBD = new Conexion().get_connection())
            {
                conectarBD.Open();
                using (SQLiteCommand comando = new SQLiteCommand(texto, conectarBD))
                {
                    for (int i = 0; i < valores.Length; i++)
                        comando.Parameters.AddWithValue("@p" + i, valores[i]);
                    return comando.ExecuteScalar();
                }
            }
        }
    }
}
