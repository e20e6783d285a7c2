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
            pcImagen.Image = Image.FromFile(rutaImagen(img));
        }

        // Igual que en visualizarImportes: la imagen es un archivo de la carpeta Resources junto al ejecutable.
        private static string rutaImagen(string img)
        {
            return Path.Combine(Application.StartupPath, "Resources", img);
        }

        private void btnImagen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialogo = new OpenFileDialog())
            {
                dialogo.Filter = "Imágenes|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
                if (dialogo.ShowDialog() == DialogResult.OK)
                {
                    // Copiar la imagen a la carpeta Resources
                    Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Resources"));
                    img = Path.GetFileName(dialogo.FileName);
                    File.Copy(dialogo.FileName, rutaImagen(img), true);
                    pcImagen.Image = Image.FromFile(rutaImagen(img));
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
