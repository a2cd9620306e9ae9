namespace ValvoTo
{
    partial class FrmListingFacture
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
            System.Windows.Forms.DataGridViewCellStyle alternatingRowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowsStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmListingFacture));
            this.PanelBack = new System.Windows.Forms.Panel();
            this.SPLITCont = new System.Windows.Forms.SplitContainer();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSearch = new System.Windows.Forms.ToolStripButton();
            this.TSBListingFactures = new System.Windows.Forms.ToolStripDropDownButton();
            this.facturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facturesNonPayéesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.facturesEnRetardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.PanelBack.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SPLITCont)).BeginInit();
            this.SPLITCont.Panel1.SuspendLayout();
            this.SPLITCont.Panel2.SuspendLayout();
            this.SPLITCont.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelBack
            // 
            this.PanelBack.Controls.Add(this.SPLITCont);
            this.PanelBack.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelBack.Location = new System.Drawing.Point(0, 38);
            this.PanelBack.Name = "PanelBack";
            this.PanelBack.Size = new System.Drawing.Size(1099, 453);
            this.PanelBack.TabIndex = 6;
            // 
            // SPLITCont
            // 
            this.SPLITCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPLITCont.Location = new System.Drawing.Point(0, 0);
            this.SPLITCont.Name = "SPLITCont";
            this.SPLITCont.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SPLITCont.Panel1
            // 
            this.SPLITCont.Panel1.Controls.Add(this.TLPData);
            // 
            // SPLITCont.Panel2
            // 
            this.SPLITCont.Panel2.Controls.Add(this.DGVListObj);
            this.SPLITCont.Size = new System.Drawing.Size(1099, 453);
            this.SPLITCont.SplitterDistance = 90;
            this.SPLITCont.TabIndex = 2;
            // 
            // TLPData
            // 
            this.TLPData.AutoSize = true;
            this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPData.ColumnCount = 2;
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.30601F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 81.69399F));
            this.TLPData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPData.Location = new System.Drawing.Point(0, 0);
            this.TLPData.Name = "TLPData";
            this.TLPData.RowCount = 3;
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.TLPData.Size = new System.Drawing.Size(1099, 90);
            this.TLPData.TabIndex = 0;
            // 
            // DGVListObj
            // 
            this.DGVListObj.AllowUserToAddRows = false;
            this.DGVListObj.AllowUserToDeleteRows = false;
            this.DGVListObj.AllowUserToResizeRows = false;
            alternatingRowsStyle.BackColor = System.Drawing.Color.Silver;
            alternatingRowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.DGVListObj.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObj.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObj.Location = new System.Drawing.Point(0, 0);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            this.DGVListObj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            rowsStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = rowsStyle;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(1099, 359);
            this.DGVListObj.TabIndex = 1;
            // 
            // toolStrip2
            // 
            this.toolStrip2.BackColor = System.Drawing.Color.White;
            this.toolStrip2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator4,
            this.toolStripButton4,
            this.toolStripButton5,
            this.toolStripButton6,
            this.toolStripSeparator5,
            this.TSBSearch,
            this.TSBListingFactures,
            this.toolStripSeparator6,
            this.toolStripButton8});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(1099, 38);
            this.toolStrip2.TabIndex = 5;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(103, 35);
            this.toolStripButton1.Text = "Imprimer Listing";
            this.toolStripButton1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton1.Visible = false;
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(119, 35);
            this.toolStripButton2.Text = "Exporter vers Excel";
            this.toolStripButton2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(104, 35);
            this.toolStripButton3.Text = "Imprimer (Excel)";
            this.toolStripButton3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton3.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton3.Visible = false;
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(71, 35);
            this.toolStripButton4.Text = "Mail(Excel)";
            this.toolStripButton4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton4.Visible = false;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(59, 35);
            this.toolStripButton5.Text = "Mail(txt)";
            this.toolStripButton5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton5.Visible = false;
            // 
            // toolStripButton6
            // 
            this.toolStripButton6.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton6.Image")));
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(96, 35);
            this.toolStripButton6.Text = "Imprimer Fiche";
            this.toolStripButton6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton6.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton6.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBSearch
            // 
            this.TSBSearch.Image = ((System.Drawing.Image)(resources.GetObject("TSBSearch.Image")));
            this.TSBSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSearch.Name = "TSBSearch";
            this.TSBSearch.Size = new System.Drawing.Size(76, 35);
            this.TSBSearch.Text = "Rechercher";
            this.TSBSearch.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBSearch.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // TSBListingFactures
            // 
            this.TSBListingFactures.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.facturesToolStripMenuItem,
            this.facturesNonPayéesToolStripMenuItem,
            this.facturesEnRetardToolStripMenuItem});
            this.TSBListingFactures.Image = ((System.Drawing.Image)(resources.GetObject("TSBListingFactures.Image")));
            this.TSBListingFactures.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBListingFactures.Name = "TSBListingFactures";
            this.TSBListingFactures.Size = new System.Drawing.Size(61, 35);
            this.TSBListingFactures.Text = "Listings";
            this.TSBListingFactures.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBListingFactures.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // facturesToolStripMenuItem
            // 
            this.facturesToolStripMenuItem.Name = "facturesToolStripMenuItem";
            this.facturesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.facturesToolStripMenuItem.Text = "Factures";
            this.facturesToolStripMenuItem.Click += new System.EventHandler(this.facturesToolStripMenuItem_Click);
            // 
            // facturesNonPayéesToolStripMenuItem
            // 
            this.facturesNonPayéesToolStripMenuItem.Name = "facturesNonPayéesToolStripMenuItem";
            this.facturesNonPayéesToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.facturesNonPayéesToolStripMenuItem.Text = "Factures Non Payées";
            this.facturesNonPayéesToolStripMenuItem.Click += new System.EventHandler(this.facturesNonPayéesToolStripMenuItem_Click);
            // 
            // facturesEnRetardToolStripMenuItem
            // 
            this.facturesEnRetardToolStripMenuItem.Name = "facturesEnRetardToolStripMenuItem";
            this.facturesEnRetardToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.facturesEnRetardToolStripMenuItem.Text = "Factures En Retard";
            this.facturesEnRetardToolStripMenuItem.Click += new System.EventHandler(this.facturesEnRetardToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripButton8
            // 
            this.toolStripButton8.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton8.Image")));
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(52, 35);
            this.toolStripButton8.Text = "Fermer";
            this.toolStripButton8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton8.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            // 
            // FrmListingFacture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 491);
            this.Controls.Add(this.PanelBack);
            this.Controls.Add(this.toolStrip2);
            this.Name = "FrmListingFacture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Listing Factures";
            this.Load += new System.EventHandler(this.FrmListingFacture_Load);
            this.PanelBack.ResumeLayout(false);
            this.SPLITCont.Panel1.ResumeLayout(false);
            this.SPLITCont.Panel1.PerformLayout();
            this.SPLITCont.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SPLITCont)).EndInit();
            this.SPLITCont.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel PanelBack;
        private System.Windows.Forms.SplitContainer SPLITCont;
        private System.Windows.Forms.TableLayoutPanel TLPData;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton TSBSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripDropDownButton TSBListingFactures;
        private System.Windows.Forms.ToolStripMenuItem facturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facturesNonPayéesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem facturesEnRetardToolStripMenuItem;
    }
}
