namespace ValvoTo
{
    partial class FrmListing
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListing));
            this.TBListing = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBExcel = new System.Windows.Forms.ToolStripButton();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBMailXLS = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.TSCBSort = new System.Windows.Forms.ToolStripComboBox();
            this.WEBListing = new System.Windows.Forms.WebBrowser();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBListing
            // 
            this.TBListing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TBListing.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TBListing.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TBListing.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TBListing.Location = new System.Drawing.Point(12, 33);
            this.TBListing.Multiline = true;
            this.TBListing.Name = "TBListing";
            this.TBListing.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TBListing.Size = new System.Drawing.Size(1336, 580);
            this.TBListing.TabIndex = 0;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripSeparator1,
            this.TSBExcel,
            this.TSBPrintExcel,
            this.toolStripSeparator3,
            this.TSBMailXLS,
            this.toolStripSeparator2,
            this.toolStripButton2,
            this.TSCBSort});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1360, 38);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 35);
            this.toolStripButton1.Text = "Imprimer";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBExcel
            // 
            this.TSBExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBExcel.Image")));
            this.TSBExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBExcel.Name = "TSBExcel";
            this.TSBExcel.Size = new System.Drawing.Size(40, 35);
            this.TSBExcel.Text = "Excel";
            this.TSBExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBExcel.Click += new System.EventHandler(this.TSBExcel_Click);
            // 
            // TSBPrintExcel
            // 
            this.TSBPrintExcel.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintExcel.Image")));
            this.TSBPrintExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintExcel.Name = "TSBPrintExcel";
            this.TSBPrintExcel.Size = new System.Drawing.Size(104, 35);
            this.TSBPrintExcel.Text = "Imprimer (Excel)";
            this.TSBPrintExcel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintExcel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintExcel.Visible = false;
            this.TSBPrintExcel.Click += new System.EventHandler(this.TSBPrintExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBMailXLS
            // 
            this.TSBMailXLS.Image = ((System.Drawing.Image)(resources.GetObject("TSBMailXLS.Image")));
            this.TSBMailXLS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBMailXLS.Name = "TSBMailXLS";
            this.TSBMailXLS.Size = new System.Drawing.Size(71, 35);
            this.TSBMailXLS.Text = "Mail(Excel)";
            this.TSBMailXLS.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBMailXLS.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBMailXLS.Visible = false;
            this.TSBMailXLS.Click += new System.EventHandler(this.TSBMailXLS_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(52, 35);
            this.toolStripButton2.Text = "Fermer";
            this.toolStripButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // TSCBSort
            // 
            this.TSCBSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TSCBSort.Name = "TSCBSort";
            this.TSCBSort.Size = new System.Drawing.Size(121, 38);
            this.TSCBSort.Visible = false;
            // 
            // WEBListing
            // 
            this.WEBListing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WEBListing.Location = new System.Drawing.Point(0, 38);
            this.WEBListing.MinimumSize = new System.Drawing.Size(20, 20);
            this.WEBListing.Name = "WEBListing";
            this.WEBListing.Size = new System.Drawing.Size(1360, 587);
            this.WEBListing.TabIndex = 2;
            this.WEBListing.Visible = false;
            // 
            // FrmListing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1360, 625);
            this.ControlBox = false;
            this.Controls.Add(this.WEBListing);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.TBListing);
            this.MinimizeBox = false;
            this.Name = "FrmListing";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Listing";
            this.Load += new System.EventHandler(this.FrmListing_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TBListing;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSBPrintExcel;
        private System.Windows.Forms.ToolStripComboBox TSCBSort;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton TSBMailXLS;
        private System.Windows.Forms.WebBrowser WEBListing;
    }
}
