namespace ValvoTo
{
    partial class FrmMailingFacture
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
            this.TBTitle = new System.Windows.Forms.TextBox();
            this.TBDetail = new System.Windows.Forms.TextBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBSend = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TLPListMail = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBTitle
            // 
            this.TBTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.TBTitle.Location = new System.Drawing.Point(0, 0);
            this.TBTitle.Name = "TBTitle";
            this.TBTitle.Size = new System.Drawing.Size(581, 20);
            this.TBTitle.TabIndex = 6;
            // 
            // TBDetail
            // 
            this.TBDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TBDetail.Location = new System.Drawing.Point(0, 65);
            this.TBDetail.Multiline = true;
            this.TBDetail.Name = "TBDetail";
            this.TBDetail.Size = new System.Drawing.Size(581, 496);
            this.TBDetail.TabIndex = 5;
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSend,
            this.toolStripSeparator1,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1234, 38);
            this.toolStrip1.TabIndex = 8;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSend
            // 
            this.TSBSend.Name = "TSBSend";
            this.TSBSend.Size = new System.Drawing.Size(56, 35);
            this.TSBSend.Text = "Envoyer";
            this.TSBSend.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBSend.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBSend.Click += new System.EventHandler(this.TSBSend_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBClose
            // 
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TLPListMail);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TBDetail);
            this.splitContainer1.Panel2.Controls.Add(this.TBTitle);
            this.splitContainer1.Size = new System.Drawing.Size(1234, 561);
            this.splitContainer1.SplitterDistance = 649;
            this.splitContainer1.TabIndex = 10;
            // 
            // TLPListMail
            // 
            this.TLPListMail.AutoSize = true;
            this.TLPListMail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPListMail.ColumnCount = 2;
            this.TLPListMail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPListMail.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPListMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPListMail.Location = new System.Drawing.Point(0, 0);
            this.TLPListMail.Name = "TLPListMail";
            this.TLPListMail.RowCount = 10;
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListMail.Size = new System.Drawing.Size(649, 561);
            this.TLPListMail.TabIndex = 0;
            // 
            // FrmMailingFacture
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1234, 599);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmMailingFacture";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Emails Factures";
            this.Load += new System.EventHandler(this.FrmMailing_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox TBTitle;
        private System.Windows.Forms.TextBox TBDetail;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBSend;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TableLayoutPanel TLPListMail;
    }
}
