/*
 * Shows every importe returned by database.service.conseguirImportes as one row in the scrolling
 * panel, with a picture, its tipo and Editar and Eliminar buttons. The constructor builds the rows
 * once. After a change, each button handler rebuilds the whole list from a new query, so the
 * screen shows what the database now holds rather than patching a single row.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cylevik.database.modelos;

namespace cylevik.admin
{
    public partial class visualizarImportes : Form
    {
        /// <summary>
        /// Replaced on each llenarPanel call and used only to build the rows of that call.
        /// </summary>
        private List<ImporteModel> importes;
        public visualizarImportes()
        {
            InitializeComponent();
            llenarPanel();
        }

        /// <summary>
        /// Clears the panel first, so repeated calls replace the rows instead of appending
        /// duplicates. An empty list leaves the panel blank.
        /// </summary>
        private void llenarPanel()
        {
            panelImporte.Controls.Clear();
            importes = database.service.conseguirImportes();
            foreach (var importe in importes)
            {
                //table layout que alamcene una imagen e informaicon del importe 
                TableLayoutPanel tbImporte = new TableLayoutPanel();
                // Outer row for one importe. At 650 px wide it fits inside the 677 px panel, and
                // it is split evenly between the info half and the buttons half.
                tbImporte.RowCount = 1;
                tbImporte.ColumnCount = 2;
                tbImporte.Height = 100;
                tbImporte.Width = 650;

                tbImporte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tbImporte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tbImporte.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                TableLayoutPanel tbInterno = new TableLayoutPanel();
                tbInterno.RowCount = 1;
                tbInterno.ColumnCount = 2;
                // Inside the info half, 20% goes to the picture and 80% to the label. With a half
                // of about 325 px, that is roughly 65 px and 260 px before margins.
                tbInterno.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20));
                tbInterno.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80));
                tbInterno.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                tbInterno.Dock = DockStyle.Fill;

                PictureBox pc = new PictureBox();
                // importe.img is a file name under Resources next to the executable. A missing
                // file leaves the picture empty.
                string rutaimagen = Path.Combine(Application.StartupPath, "Resources", importe.img);
                if (File.Exists(rutaimagen))
                {
                    // A copy, so the file is not kept open for as long as the Image lives.
                    using (Image imagen = Image.FromFile(rutaimagen))
                    {
                        pc.Image = new Bitmap(imagen);
                    }
                }
                pc.Dock = DockStyle.Fill;
                pc.BackgroundImageLayout = ImageLayout.Stretch;
                pc.SizeMode = PictureBoxSizeMode.Zoom;

                Label lb = new Label();
                lb.Text = importe.tipo;
                lb.Font = new Font(lb.Font.FontFamily, 16);
                lb.Dock = DockStyle.Fill;
                lb.TextAlign = ContentAlignment.MiddleCenter;

                TableLayoutPanel tbOpciones = new TableLayoutPanel();
                tbOpciones.Dock = DockStyle.Fill;
                tbOpciones.RowCount = 1;
                tbOpciones.ColumnCount = 2;
                tbOpciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tbOpciones.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
                tbOpciones.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

                Button btnEditar = new Button();
                btnEditar.Text = "Editar";
                btnEditar.Width = 150;
                btnEditar.Height = 60;
                btnEditar.Font = new Font(btnEditar.Font.FontFamily, 14);
                btnEditar.ForeColor = Color.White;
                btnEditar.FlatStyle = FlatStyle.Flat;
                btnEditar.FlatAppearance.BorderSize = 0;
                btnEditar.BackColor = Color.FromArgb(33, 90, 255);
                // With no anchors and a fixed 150×60 size, the button stays centred in its cell
                // instead of stretching to fill it.
                btnEditar.Anchor = AnchorStyles.None;
                // Each foreach iteration captures its own importe, so this handler edits the item
                // of its own row. Only DialogResult.OK reloads the list; any other result leaves
                // the rows as they are.
                btnEditar.Click += (sender, e) =>
                {
                    using (editarImporte editar = new editarImporte(importe))
                    {
                        if (editar.ShowDialog() == DialogResult.OK)
                        {
                            llenarPanel();
                        }
                    }
                };

                Button btnEliminar = new Button();
                btnEliminar.Text = "Eliminar";
                btnEliminar.Width = 150;
                btnEliminar.Height = 60;
                btnEliminar.Font = new Font(btnEliminar.Font.FontFamily, 14);
                btnEliminar.ForeColor = Color.Black;
                btnEliminar.BackColor = Color.Red;
                btnEliminar.FlatStyle = FlatStyle.Flat;
                btnEliminar.FlatAppearance.BorderSize = 0;
                btnEliminar.Anchor = AnchorStyles.None;
                btnEliminar.Click += (sender, e) =>
                {
                    // Removes this row's importe from the database, then rebuilds every row from a
                    // fresh query, including the row whose button was clicked.
                    database.service.eliminarImporte(importe);
                    llenarPanel();
                };

                // The column indices set the layout: the picture sits left of the label, Editar
                // left of Eliminar, and the info half left of the buttons.
                tbInterno.Controls.Add(pc, 0, 0);
                tbInterno.Controls.Add(lb, 1, 0);
                tbOpciones.Controls.Add(btnEditar, 0, 0);
                tbOpciones.Controls.Add(btnEliminar, 1, 0);

                tbImporte.Controls.Add(tbInterno, 0, 0);
                tbImporte.Controls.Add(tbOpciones, 1, 0);

                panelImporte.Controls.Add(tbImporte);
            }
        }

        private void panelImporte_Paint(object sender, PaintEventArgs e)
        {

        }
    }
}
