namespace cylevik.admin
{
    partial class visualizarImportes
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
            this.panelImporte = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelImporte
            // 
            this.panelImporte.AutoScroll = true;
            this.panelImporte.BackColor = System.Drawing.Color.Transparent;
            this.panelImporte.Location = new System.Drawing.Point(62, 43);
            this.panelImporte.Name = "panelImporte";
            this.panelImporte.Size = new System.Drawing.Size(677, 364);
            this.panelImporte.TabIndex = 2;
            this.panelImporte.Paint += new System.Windows.Forms.PaintEventHandler(this.panelImporte_Paint);
            // 
            // visualizarImportes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panelImporte);
            this.Name = "visualizarImportes";
            this.Text = "visualizarImportes";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel panelImporte;
    }
}
