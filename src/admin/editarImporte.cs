using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cylevik.database.modelos;

namespace cylevik.admin
{
    public partial class editarImporte : Form
    {
        private ImporteModel importe;
        // El nombre de la imagen elegida; solo pasa al importe al guardar.
        private string img;

        public editarImporte(ImporteModel importe)
        {
            InitializeComponent();
            this.importe = importe;
            img = importe.img;
            txtTipo.Text = importe.tipo;
            pcImagen.Image = cargarImagen(img);
        }

        // Igual que en visualizarImportes: la imagen es un archivo de la carpeta Resources junto al ejecutable.
        private static string rutaImagen(string img)
        {
            return Path.Combine(Application.StartupPath, "Resources", img);
        }

        // Una copia de la imagen, para no dejar el archivo abierto; sin imagen si el archivo no está.
        private static Image cargarImagen(string img)
        {
            if (!File.Exists(rutaImagen(img)))
            {
                return null;
            }
            using (Image imagen = Image.FromFile(rutaImagen(img)))
            {
                return new Bitmap(imagen);
            }
        }

        private void btnImagen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "Imágenes|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    // Copiar la imagen a la carpeta Resources, con un nombre nuevo para no pisar la de otro importe
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Resources"));
                    img = Guid.NewGuid().ToString() + Path.GetExtension(dialogo.FileName);
                    File.Copy(dialogo.FileName, rutaImagen(img), true);
                    pcImagen.Image = cargarImagen(img);
                }
            }
        }

        private void btnGuardar_Click(object sender, EventArgs e)
        {
            importe.tipo = txtTipo.Text;
            importe.img = img;
            if (database.service.actualizarImporte(importe))
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
