using System;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmFicheNotifPerso : Form
    {
        private global::System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBClose;
        private ToolStripButton TSBSave;
        private TableLayoutPanel tableLayoutPanel1;
        private myLabel myLabel1;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private myLabel myLabel4;
        private myComboBox CBClient;
        private myTextBox TBNotifTexte;
        private myComboBox CBRappels;
        private DateTimePicker DTPRappel;
        private ToolStripButton TSBSaveClose;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton TSBDelete;
        private ToolStripButton TSBHideRappel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheNotifPerso));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSaveClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.TSBHideRappel = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.myLabel1 = new global::ValvoTo.myLabel();
            this.myLabel2 = new global::ValvoTo.myLabel();
            this.myLabel3 = new global::ValvoTo.myLabel();
            this.myLabel4 = new global::ValvoTo.myLabel();
            this.CBClient = new global::ValvoTo.myComboBox();
            this.TBNotifTexte = new global::ValvoTo.myTextBox();
            this.CBRappels = new global::ValvoTo.myComboBox();
            this.DTPRappel = new System.Windows.Forms.DateTimePicker();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSave,
            this.toolStripSeparator2,
            this.TSBSaveClose,
            this.toolStripSeparator1,
            this.TSBClose,
            this.toolStripSeparator3,
            this.TSBDelete,
            this.TSBHideRappel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(715, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSave
            // 
            this.TSBSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBSave.Image = ((System.Drawing.Image)(resources.GetObject("TSBSave.Image")));
            this.TSBSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSave.Name = "TSBSave";
            this.TSBSave.Size = new System.Drawing.Size(73, 35);
            this.TSBSave.Text = "Enregistrer";
            this.TSBSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBSave.Click += new System.EventHandler(this.TSBSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBSaveClose
            // 
            this.TSBSaveClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBSaveClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBSaveClose.Image")));
            this.TSBSaveClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSaveClose.Name = "TSBSaveClose";
            this.TSBSaveClose.Size = new System.Drawing.Size(132, 35);
            this.TSBSaveClose.Text = "Fermer et Enregistrer";
            this.TSBSaveClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBSaveClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBSaveClose.Click += new System.EventHandler(this.TSBSaveClose_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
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
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBDelete
            // 
            this.TSBDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBDelete.Image = ((System.Drawing.Image)(resources.GetObject("TSBDelete.Image")));
            this.TSBDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBDelete.Name = "TSBDelete";
            this.TSBDelete.Size = new System.Drawing.Size(70, 35);
            this.TSBDelete.Text = "Supprimer";
            this.TSBDelete.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBDelete.Click += new System.EventHandler(this.TSBDelete_Click);
            // 
            // TSBHideRappel
            // 
            this.TSBHideRappel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBHideRappel.Image = ((System.Drawing.Image)(resources.GetObject("TSBHideRappel.Image")));
            this.TSBHideRappel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBHideRappel.Name = "TSBHideRappel";
            this.TSBHideRappel.Size = new System.Drawing.Size(59, 35);
            this.TSBHideRappel.Text = "Masquer";
            this.TSBHideRappel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBHideRappel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBHideRappel.Click += new System.EventHandler(this.TSBHideRappel_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tableLayoutPanel1.Controls.Add(this.myLabel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.myLabel2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.myLabel3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.myLabel4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.CBClient, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.TBNotifTexte, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.CBRappels, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.DTPRappel, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 38);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(715, 395);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(232, 30);
            this.myLabel1.TabIndex = 0;
            this.myLabel1.Text = "Rappel lié à un client";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 30);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(232, 80);
            this.myLabel2.TabIndex = 1;
            this.myLabel2.Text = "Texte";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 110);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(232, 30);
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "Date de rappel";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 140);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(232, 1);
            this.myLabel4.TabIndex = 3;
            this.myLabel4.Text = "Fréquence de rappel";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.myLabel4.Visible = false;
            // 
            // CBClient
            // 
            this.CBClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBClient.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBClient.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CBClient.FormattingEnabled = true;
            this.CBClient.Location = new System.Drawing.Point(241, 3);
            this.CBClient.Name = "CBClient";
            this.CBClient.Size = new System.Drawing.Size(471, 22);
            this.CBClient.TabIndex = 4;
            // 
            // TBNotifTexte
            // 
            this.TBNotifTexte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBNotifTexte.Location = new System.Drawing.Point(241, 33);
            this.TBNotifTexte.Multiline = true;
            this.TBNotifTexte.Name = "TBNotifTexte";
            this.TBNotifTexte.Size = new System.Drawing.Size(471, 74);
            this.TBNotifTexte.TabIndex = 5;
            // 
            // CBRappels
            // 
            this.CBRappels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CBRappels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBRappels.FormattingEnabled = true;
            this.CBRappels.Location = new System.Drawing.Point(241, 143);
            this.CBRappels.Name = "CBRappels";
            this.CBRappels.Size = new System.Drawing.Size(471, 21);
            this.CBRappels.TabIndex = 6;
            this.CBRappels.Visible = false;
            // 
            // DTPRappel
            // 
            this.DTPRappel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DTPRappel.Location = new System.Drawing.Point(241, 113);
            this.DTPRappel.Name = "DTPRappel";
            this.DTPRappel.Size = new System.Drawing.Size(471, 20);
            this.DTPRappel.TabIndex = 7;
            // 
            // FrmFicheNotifPerso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 433);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheNotifPerso";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Rappels Extra";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
