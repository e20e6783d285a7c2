namespace cylevik.admin
{
    partial class editarImporte
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtTipo = new System.Windows.Forms.TextBox();
            this.pcImagen = new System.Windows.Forms.PictureBox();
            this.btnImagen = new System.Windows.Forms.Button();
            this.btnGuardar = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pcImagen)).BeginInit();
            this.SuspendLayout();
            // 
            // txtTipo
            // 
            this.txtTipo.Font = new System.Drawing.Font(this.txtTipo.Font.FontFamily, 14);
            this.txtTipo.Location = new System.Drawing.Point(20, 20);
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Size = new System.Drawing.Size(320, 29);
            this.txtTipo.TabIndex = 0;
            // 
            // pcImagen
            // 
            this.pcImagen.Location = new System.Drawing.Point(20, 65);
            this.pcImagen.Name = "pcImagen";
            this.pcImagen.Size = new System.Drawing.Size(100, 100);
            this.pcImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pcImagen.TabIndex = 1;
            this.pcImagen.TabStop = false;
            // 
            // btnImagen
            // 
            this.btnImagen.Location = new System.Drawing.Point(140, 65);
            this.btnImagen.Name = "btnImagen";
            this.btnImagen.Size = new System.Drawing.Size(200, 40);
            this.btnImagen.TabIndex = 2;
            this.btnImagen.Text = "Cambiar imagen";
            this.btnImagen.Click += new System.EventHandler(this.btnImagen_Click);
            // 
            // btnGuardar
            // 
            this.btnGuardar.BackColor = System.Drawing.Color.FromArgb(33, 90, 255);
            this.btnGuardar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuardar.ForeColor = System.Drawing.Color.White;
            this.btnGuardar.Location = new System.Drawing.Point(140, 125);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(200, 40);
            this.btnGuardar.TabIndex = 3;
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            // 
            // editarImporte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 185);
            this.Controls.Add(this.txtTipo);
            this.Controls.Add(this.pcImagen);
            this.Controls.Add(this.btnImagen);
            this.Controls.Add(this.btnGuardar);
            this.Name = "editarImporte";
            this.Text = "editarImporte";
            ((System.ComponentModel.ISupportInitialize)(this.pcImagen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtTipo;
        private System.Windows.Forms.PictureBox pcImagen;
        private System.Windows.Forms.Button btnImagen;
        private System.Windows.Forms.Button btnGuardar;
    }
}
