using System.Windows.Forms;

namespace ValvoTo
{
    partial class FrmQuestion
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private myTextBox TBName;
        private myTextBox TBText;
        private myTextBox TBMail;
        private myTextBox TBSubject;
        private myLabel myLabel1;
        private myLabel myLabel2;
        private myLabel myLabel3;
        private myLabel myLabel4;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBSend;
        private ToolStripButton TSBClose;
        private TableLayoutPanel TLPBackground;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuestion));
            this.TBName = new myTextBox();
            this.TBMail = new myTextBox();
            this.TBSubject = new myTextBox();
            this.TBText = new myTextBox();
            this.myLabel1 = new myLabel();
            this.myLabel2 = new myLabel();
            this.myLabel3 = new myLabel();
            this.myLabel4 = new myLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBSend = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.TLPBackground = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.TLPBackground.SuspendLayout();
            this.SuspendLayout();
            // 
            // TBName
            // 
            this.TBName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBName.Location = new System.Drawing.Point(182, 3);
            this.TBName.Name = "TBName";
            this.TBName.Size = new System.Drawing.Size(413, 20);
            this.TBName.TabIndex = 0;
            // 
            // TBMail
            // 
            this.TBMail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBMail.Location = new System.Drawing.Point(182, 43);
            this.TBMail.Name = "TBMail";
            this.TBMail.Size = new System.Drawing.Size(413, 20);
            this.TBMail.TabIndex = 1;
            // 
            // TBSubject
            // 
            this.TBSubject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBSubject.Location = new System.Drawing.Point(182, 83);
            this.TBSubject.Name = "TBSubject";
            this.TBSubject.Size = new System.Drawing.Size(413, 20);
            this.TBSubject.TabIndex = 2;
            // 
            // TBText
            // 
            this.TBText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TBText.Location = new System.Drawing.Point(182, 123);
            this.TBText.Multiline = true;
            this.TBText.Name = "TBText";
            this.TBText.Size = new System.Drawing.Size(413, 183);
            this.TBText.TabIndex = 3;
            // 
            // myLabel1
            // 
            this.myLabel1.AutoSize = true;
            this.myLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel1.Location = new System.Drawing.Point(3, 0);
            this.myLabel1.Name = "myLabel1";
            this.myLabel1.Size = new System.Drawing.Size(173, 40);
            this.myLabel1.TabIndex = 2;
            this.myLabel1.Text = "Nom,  Prénom";
            this.myLabel1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel2
            // 
            this.myLabel2.AutoSize = true;
            this.myLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel2.Location = new System.Drawing.Point(3, 40);
            this.myLabel2.Name = "myLabel2";
            this.myLabel2.Size = new System.Drawing.Size(173, 40);
            this.myLabel2.TabIndex = 2;
            this.myLabel2.Text = "Votre email";
            this.myLabel2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel3
            // 
            this.myLabel3.AutoSize = true;
            this.myLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel3.Location = new System.Drawing.Point(3, 80);
            this.myLabel3.Name = "myLabel3";
            this.myLabel3.Size = new System.Drawing.Size(173, 40);
            this.myLabel3.TabIndex = 2;
            this.myLabel3.Text = "Sujet";
            this.myLabel3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // myLabel4
            // 
            this.myLabel4.AutoSize = true;
            this.myLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myLabel4.Location = new System.Drawing.Point(3, 120);
            this.myLabel4.Name = "myLabel4";
            this.myLabel4.Size = new System.Drawing.Size(173, 189);
            this.myLabel4.TabIndex = 2;
            this.myLabel4.Text = "Questions, remarques, commentaires";
            this.myLabel4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBSend,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(598, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBSend
            // 
            this.TSBSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBSend.Image = ((System.Drawing.Image)(resources.GetObject("TSBSend.Image")));
            this.TSBSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBSend.Name = "TSBSend";
            this.TSBSend.Size = new System.Drawing.Size(53, 22);
            this.TSBSend.Text = "Envoyer";
            this.TSBSend.Click += new System.EventHandler(this.TSBSend_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(48, 22);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // TLPBackground
            // 
            this.TLPBackground.ColumnCount = 2;
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.TLPBackground.Controls.Add(this.TBText, 1, 3);
            this.TLPBackground.Controls.Add(this.TBName, 1, 0);
            this.TLPBackground.Controls.Add(this.TBSubject, 1, 2);
            this.TLPBackground.Controls.Add(this.TBMail, 1, 1);
            this.TLPBackground.Controls.Add(this.myLabel1, 0, 0);
            this.TLPBackground.Controls.Add(this.myLabel2, 0, 1);
            this.TLPBackground.Controls.Add(this.myLabel4, 0, 3);
            this.TLPBackground.Controls.Add(this.myLabel3, 0, 2);
            this.TLPBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPBackground.Location = new System.Drawing.Point(0, 25);
            this.TLPBackground.Name = "TLPBackground";
            this.TLPBackground.RowCount = 4;
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.TLPBackground.Size = new System.Drawing.Size(598, 309);
            this.TLPBackground.TabIndex = 2;
            // 
            // FrmQuestion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 334);
            this.ControlBox = false;
            this.Controls.Add(this.TLPBackground);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmQuestion";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Contact";
            this.TopMost = true;
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.TLPBackground.ResumeLayout(false);
            this.TLPBackground.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
