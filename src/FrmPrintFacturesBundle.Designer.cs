using System.Windows.Forms;

namespace ValvoTo
{
    partial class FrmPrintFacturesBundle
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private ToolStrip toolStrip1;
        private ToolStripButton TSBClose;
        private TableLayoutPanel TLPListingFactures;
        private TableLayoutPanel TLPCommands;
        private myLabel myLabel2;
        private myLabel myLabel1;
        private myComboBox CBQuarter;
        private DateTimePicker dtpYear;
        private Button BTGO;
        private SplitContainer splitContainerMain;
        private Panel panelMainBackground;
        private Button BTPrintWord;
        private myCheckBox CKBPrintHeader;
        private Button BTDirectPrint;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrintFacturesBundle));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.TLPListingFactures = new System.Windows.Forms.TableLayoutPanel();
            this.TLPCommands = new System.Windows.Forms.TableLayoutPanel();
            this.myLabel2 = new myLabel();
            this.myLabel1 = new myLabel();
            this.CBQuarter = new myComboBox();
            this.dtpYear = new System.Windows.Forms.DateTimePicker();
            this.BTPrintWord = new System.Windows.Forms.Button();
            this.BTGO = new System.Windows.Forms.Button();
            this.CKBPrintHeader = new myCheckBox();
            this.BTDirectPrint = new System.Windows.Forms.Button();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.panelMainBackground = new System.Windows.Forms.Panel();
            this.toolStrip1.SuspendLayout();
            this.TLPCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.Panel2.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            this.panelMainBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(854, 38);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBClose
            // 
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // TLPListingFactures
            // 
            this.TLPListingFactures.AutoScroll = true;
            this.TLPListingFactures.ColumnCount = 2;
            this.TLPListingFactures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.TLPListingFactures.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPListingFactures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPListingFactures.Location = new System.Drawing.Point(0, 0);
            this.TLPListingFactures.Name = "TLPListingFactures";
            this.TLPListingFactures.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.TLPListingFactures.RowCount = 2;
            this.TLPListingFactures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListingFactures.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPListingFactures.Size = new System.Drawing.Size(566, 329);
            this.TLPListingFactures.TabIndex = 0;
            // 
            // TLPCommands
            // 
            this.TLPCommands.ColumnCount = 2;
            this.TLPCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPCommands.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPCommands.Controls.Add(this.myLabel2, 0, 0);
            this.TLPCommands.Controls.Add(this.myLabel1, 0, 1);
            this.TLPCommands.Controls.Add(this.CBQuarter, 1, 1);
            this.TLPCommands.Controls.Add(this.dtpYear, 1, 0);
            this.TLPCommands.Controls.Add(this.BTPrintWord, 1, 4);
            this.TLPCommands.Controls.Add(this.BTGO, 1, 3);
            this.TLPCommands.Controls.Add(this.CKBPrintHeader, 1, 2);
            this.TLPCommands.Controls.Add(this.BTDirectPrint, 1, 5);
            this.TLPCommands.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPCommands.Location = new System.Drawing.Point(0, 0);
            this.TLPCommands.Name = "TLPCommands";
            this.TLPCommands.RowCount = 7;
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPCommands.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPCommands.Size = new System.Drawing.Size(284, 329);
            this.TLPCommands.TabIndex = 0;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Location = new System.Drawing.Point(3, 0);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(124, 26);
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "Afficher les factures pour l\'année:";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Location = new System.Drawing.Point(3, 40);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(135, 26);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Afficher les factures pour le trimestre:";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // CBQuarter
            // 
            this.CBQuarter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBQuarter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBQuarter.FormattingEnabled = true;
            this.CBQuarter.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.CBQuarter.Location = new System.Drawing.Point(145, 43);
            this.CBQuarter.Name = "CBQuarter";
            this.CBQuarter.Size = new System.Drawing.Size(136, 21);
            this.CBQuarter.TabIndex = 0;
            this.CBQuarter.SelectedIndexChanged += new System.EventHandler(this.CBQuarter_SelectedIndexChanged);
            // 
            // dtpYear
            // 
            this.dtpYear.CustomFormat = "YYYY";
            this.dtpYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dtpYear.Location = new System.Drawing.Point(145, 3);
            this.dtpYear.Name = "dtpYear";
            this.dtpYear.Size = new System.Drawing.Size(136, 20);
            this.dtpYear.TabIndex = 1;
            this.dtpYear.ValueChanged += new System.EventHandler(this.dtpYear_ValueChanged);
            // 
            // BTPrintWord
            // 
            this.BTPrintWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTPrintWord.Enabled = false;
            this.BTPrintWord.Location = new System.Drawing.Point(145, 163);
            this.BTPrintWord.Name = "BTPrintWord";
            this.BTPrintWord.Size = new System.Drawing.Size(136, 34);
            this.BTPrintWord.TabIndex = 4;
            this.BTPrintWord.Text = "Imprimer > Word";
            this.BTPrintWord.UseVisualStyleBackColor = true;
            this.BTPrintWord.Click += new System.EventHandler(this.BTPrintWord_Click);
            // 
            // BTGO
            // 
            this.BTGO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTGO.Location = new System.Drawing.Point(145, 123);
            this.BTGO.Name = "BTGO";
            this.BTGO.Size = new System.Drawing.Size(136, 34);
            this.BTGO.TabIndex = 3;
            this.BTGO.Text = "Lister les factures";
            this.BTGO.UseVisualStyleBackColor = true;
            this.BTGO.Click += new System.EventHandler(this.BTGO_Click);
            // 
            // CKBPrintHeader
            // 
            this.CKBPrintHeader.AutoSize = true;
            this.CKBPrintHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CKBPrintHeader.Location = new System.Drawing.Point(145, 83);
            this.CKBPrintHeader.Name = "CKBPrintHeader";
            this.CKBPrintHeader.Size = new System.Drawing.Size(136, 34);
            this.CKBPrintHeader.TabIndex = 5;
            this.CKBPrintHeader.Text = "Imprimer les entêtes";
            this.CKBPrintHeader.UseVisualStyleBackColor = true;
            // 
            // BTDirectPrint
            // 
            this.BTDirectPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BTDirectPrint.Enabled = false;
            this.BTDirectPrint.Location = new System.Drawing.Point(145, 203);
            this.BTDirectPrint.Name = "BTDirectPrint";
            this.BTDirectPrint.Size = new System.Drawing.Size(136, 34);
            this.BTDirectPrint.TabIndex = 6;
            this.BTDirectPrint.Text = "Imprimer";
            this.BTDirectPrint.UseVisualStyleBackColor = true;
            this.BTDirectPrint.Click += new System.EventHandler(this.BTDirectPrint_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.TLPCommands);
            // 
            // splitContainerMain.Panel2
            // 
            this.splitContainerMain.Panel2.Controls.Add(this.TLPListingFactures);
            this.splitContainerMain.Size = new System.Drawing.Size(854, 329);
            this.splitContainerMain.SplitterDistance = 284;
            this.splitContainerMain.TabIndex = 0;
            // 
            // panelMainBackground
            // 
            this.panelMainBackground.Controls.Add(this.splitContainerMain);
            this.panelMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMainBackground.Location = new System.Drawing.Point(0, 38);
            this.panelMainBackground.Name = "panelMainBackground";
            this.panelMainBackground.Size = new System.Drawing.Size(854, 329);
            this.panelMainBackground.TabIndex = 2;
            // 
            // FrmPrintFacturesBundle
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(854, 367);
            this.Controls.Add(this.panelMainBackground);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmPrintFacturesBundle";
            this.ShowIcon = false;
            this.Text = "Impression des factures trimestrielles";
            this.Load += new System.EventHandler(this.FrmPrintFacturesBundle_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPCommands.ResumeLayout(false);
            this.TLPCommands.PerformLayout();
            this.splitContainerMain.Panel1.ResumeLayout(false);
            this.splitContainerMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.panelMainBackground.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
