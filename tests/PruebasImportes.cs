/*
 * Drives the visualizarImportes screen and its editarImporte dialog against freshly created
 * tables: rows are inserted with raw SQL, the forms are built, and the tests read their labels and
 * click their buttons by text. The helpers walk the whole control tree, so assertions do not
 * depend on how rows are nested. Buttons are clicked after Show, and any click that opens a dialog
 * runs inside Ayuda.conDialogos, which answers or closes it.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using cylevik.admin;
using cylevik.database;

namespace cylevik.Tests
{
    public class PruebasImportes
    {
        public PruebasImportes()
        {
            DAO.crearDB();
        }

        /// <summary>Guarda un importe con un PNG pequeño escrito en una carpeta temporal.</summary>
        static void insertarImporte(string tipo)
        {
            string img = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using (var bmp = new Bitmap(4, 4))
                bmp.Save(img, ImageFormat.Png);
            // The full temp path is stored as img; Path.Combine returns a rooted last argument as
            // it is, so rutaImagen in editarImporte resolves it to this file rather than one under
            // Resources.
            Ayuda.sql("INSERT INTO Importe (tipo, img) VALUES (@p0, @p1)", tipo, img);
        }

        static IEnumerable<Control> controles(Control padre)
        {
            // Depth-first, each control before its children, so labels and buttons come out in row
            // order.
            return padre.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(controles(c)));
        }

        static string[] tipos(visualizarImportes pantalla)
        {
            // Every Label counts as a tipo, so the expected arrays assume rows carry no other
            // labels.
            return controles(pantalla).OfType<Label>().Select(l => l.Text).ToArray();
        }

        static Button boton(Control padre, string texto)
        {
            // First takes the earliest match in that order, the first row's button, and throws
            // when there is none.
            return controles(padre).OfType<Button>().First(b => b.Text == texto);
        }

        [Fact]
        public void PantallaMuestraUnaFilaPorImporte()
        {
            // With no importes the screen builds no TableLayoutPanel at all.
            using (var vacia = new visualizarImportes())
                Assert.Empty(controles(vacia).OfType<TableLayoutPanel>());

            insertarImporte("Efectivo");
            insertarImporte("Tarjeta");
            using (var pantalla = new visualizarImportes())
            {
                Assert.Equal(2, pantalla.Controls[0].Controls.Count);
                Assert.Equal(new[] { "Efectivo", "Tarjeta" }, tipos(pantalla));
            }

            // Un importe sin su archivo de imagen se muestra y se edita; la cuarta fila se alcanza desplazando el panel.
            Ayuda.sql("INSERT INTO Importe (tipo, img) VALUES ('Vales', 'no-existe.png')");
            insertarImporte("Cheque");
            using (var pantalla = new visualizarImportes())
            {
                // Show lets layout run, which the scroll check below needs.
                pantalla.Show();
                Assert.Equal(new[] { "Efectivo", "Tarjeta", "Vales", "Cheque" }, tipos(pantalla));
                var panel = (ScrollableControl)pantalla.Controls[0];
                Control cuarta = panel.Controls[3];
                panel.ScrollControlIntoView(cuarta);
                Assert.True(panel.ClientRectangle.Contains(cuarta.Bounds));
                // Index 2 is the Vales row, whose file is missing: cargarImagen gives null, the
                // dialog still opens, and conDialogos closes it.
                Ayuda.conDialogos(() => { boton(panel.Controls[2], "Editar").PerformClick(); return true; });
            }
        }

        [Fact]
        public void EliminarQuitaElImporteDeLaTablaYDelPanel()
        {
            insertarImporte("Efectivo");
            insertarImporte("Tarjeta");
            using (var pantalla = new visualizarImportes())
            {
                // PerformClick solo hace clic en un botón visible.
                pantalla.Show();
                // The first Eliminar belongs to the Efectivo row; both the table and the labels
                // must drop it.
                boton(pantalla, "Eliminar").PerformClick();
                Assert.Equal(new[] { "Tarjeta" }, service.conseguirImportes().Select(i => i.tipo));
                Assert.Equal(new[] { "Tarjeta" }, tipos(pantalla));
            }
        }

        [Fact]
        public void EditarGuardaElNuevoTipo()
        {
            insertarImporte("Efectivo");
            using (var pantalla = new visualizarImportes())
            {
                pantalla.Show();
                // This responder leaves every other window alone, so the screen stays open;
                // Guardar sets DialogResult to OK when the update succeeds, which closes a modally
                // shown dialog.
                Ayuda.conDialogos(() => { boton(pantalla, "Editar").PerformClick(); return true; }, dialogo =>
                {
                    if (dialogo is editarImporte)
                    {
                        controles(dialogo).OfType<TextBox>().Single().Text = "Vales";
                        boton(dialogo, "Guardar").PerformClick();
                    }
                });
                Assert.Equal("Vales", service.conseguirImportes().Single().tipo);
                Assert.Equal(new[] { "Vales" }, tipos(pantalla));
            }
        }
    }
}
