namespace ValvoTo
{
    partial class FrmUnitesMat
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUnitesMat));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.TLPUnites = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(595, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBClose
            // 
            this.TSBClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // TLPUnites
            // 
            this.TLPUnites.AutoScroll = true;
            this.TLPUnites.ColumnCount = 3;
            this.TLPUnites.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPUnites.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPUnites.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPUnites.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPUnites.Location = new System.Drawing.Point(0, 38);
            this.TLPUnites.Name = "TLPUnites";
            this.TLPUnites.RowCount = 2;
            this.TLPUnites.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPUnites.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPUnites.Size = new System.Drawing.Size(595, 559);
            this.TLPUnites.TabIndex = 1;
            // 
            // FrmUnitesMat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(595, 597);
            this.ControlBox = false;
            this.Controls.Add(this.TLPUnites);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmUnitesMat";
            this.Text = "Gestion des unités";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.TableLayoutPanel TLPUnites;
    }
}
