/*
 * Builds a print-out screen for quotes whose IDs arrive as a semicolon-terminated list. On load,
 * each ID gets a pre-checked checkbox labelled with client and quote details from the database,
 * plus a button that opens a Word document generated for that quote. The right-hand pane receives
 * a default letter title and a body followed by signature and footer. Printing walks the checked
 * boxes, fills the letter's placeholders from a second query, stamps the quote's reminder date
 * with today and opens the quote document in Word. When built with showWindow false, load runs the
 * print step at once and closes the form.
 */
namespace ValvoTo
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;

    public class FrmCourrierDevis : Form
    {
        private String title;
        private String body;
        private int typeRappel;

        /// <summary>
        /// Sets typeRappel to 1.
        /// </summary>
        public FrmCourrierDevis(string idDevisListing, bool showWindow)
        {
            this.InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.typeRappel = 1;
            if (!showWindow)
            {
                // Assigns false to both the field and Visible; with true the field keeps its
                // default of true, which makes load show the list instead of printing at once.
                this.Visible =  this.showWindow = showWindow;
            }
        }

        public FrmCourrierDevis(string idDevisListing, int typeRappel, bool showWindow, String title, String body)
        {
            this.InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.title = title;
            this.body = body;
            this.typeRappel = typeRappel;
            if (!showWindow)
            {
                this.Visible =  this.showWindow = showWindow;
            }
        }

        public FrmCourrierDevis(string idDevisListing, int typeRappel, bool showWindow)
        {
            this.InitializeComponent();
            this.idDevisListing = idDevisListing;
            this.typeRappel = typeRappel;
            if (!showWindow)
            {
                this.Visible =  this.showWindow = showWindow;
            }
        }

        /// <summary>
        /// Leaves idDevisListing empty, so load builds no rows because an empty string holds no
        /// ';'.
        /// </summary>
        public FrmCourrierDevis(Boolean showWindow)
        {
            this.InitializeComponent();
            if (!showWindow)
            {
                this.Visible = this.showWindow = showWindow;
            }
        }

        /// <summary>
        /// Doubles every backslash and single quote so the ID can sit inside a quoted SQL literal,
        /// e.g. ab'c becomes ab''c; null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? value : value.Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmMailing_Load(object sender, EventArgs e)
        {
            string Data = idDevisListing;
            string stringToFind = ";";
            // Counts IDs as the number of ';' characters, so each ID must be followed by one:
            // "12;15;" gives (6 - 4) / 1 = 2 rows, while in "12;15" the final 15 is not read.
            int count = (Data.Length - idDevisListing.Replace(stringToFind, "").Length) / stringToFind.Length;
            for (var i = 0; i < count; i++)
            {
                // Columns come back joined by '|'; the two constant literal columns label the
                // address and quote parts of the checkbox text.
                String sqlQuery = @"SELECT CLIENT.Titre, CLIENT.Nom, CLIENT.Prenom, CLIENT.Email, '\r\nAdresse:',CLIENT.AdrFactRue, CLIENT.AdrFactNo,CLIENT.AdrFactCP, CLIENT.AdrFactLoc, '\r\nDevis:',  DEVIS.NumeroDevis, DEVIS.DateDebutValidite, DEVIS.DateFinValidite FROM `CLIENT`, DEVIS WHERE CLIENT.ID=DEVIS.IDClient AND DEVIS.ID='" + EscapeSql(this.idDevisListing.Split(';')[i]) + "';";


                // The checkbox keeps the quote ID, which FnSendMails reads back to query and
                // update that quote.
                this.CKBList[i] = new myCheckBox(this.idDevisListing.Split(';')[i]);
                // Turns the '|' separators into two spaces and drops ';' so the row reads as plain
                // text.
                this.CKBList[i].Text = SQLQuery.FnExecSelectQuery(sqlQuery, 0).Replace("|", "  ").Replace(";", "");
                this.CKBList[i].Checked = true;
                this.CKBList[i].BackColor = Color.White;


                this.BTList[i] = new myButton();
                this.BTList[i].Text = "Afficher le Devis";

                // The document is generated once per quote here; its path is shared by the button
                // and the checkbox so printing later opens the same file.
                this.BTList[i].filePath = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(this.idDevisListing.Split(';')[i]), false, false);
                this.BTList[i].Click += myButtonList_Click;
                this.BTList[i].AutoSize = true;
                this.CKBList[i].filePath = this.BTList[i].filePath;

                // The panel has two columns, so adding the checkbox then the button puts each pair
                // on one row.
                this.TLPListMail.Controls.Add(this.CKBList[i]);
                this.TLPListMail.Controls.Add(this.BTList[i]);
            }
            String newBody = "";
            this.TBTitle.Text = myTextLibrary.getCourrierDevisTitleDefaultMessage();
            newBody = myTextLibrary.getCourrierDevisDefaultMessage();

            // Placeholders such as #NAME# stay in the text box and are only replaced per quote in
            // FnSendMails.
            this.TBDetail.Text = newBody + "\r\n\r\n" + myTextLibrary.getSignature() + "\r\n\r\n" + myTextLibrary.getFooter();
            
            // Printing without display runs here, after the rows exist, because FnSendMails reads
            // them from the panel.
            if (!showWindow)
            {
                FnSendMails();
                this.Close();
            }
        }

        private void myButtonList_Click(object sender, EventArgs e)
        {
            // Quotes the path so a path containing spaces reaches Word as one argument.
            System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + ((myButton)sender).filePath + "\"");
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles only controls whose runtime type name is exactly myCheckBox and skips unchecked
        /// ones; the summary box appears only if at least one quote was processed.
        /// </summary>
        private void FnSendMails()
        {
            string errors = "";

            foreach (Control c in TLPListMail.Controls)
            {
                if (c.GetType().Name == "myCheckBox")
                {
                    if (((myCheckBox) c).Checked)
                    {
                        String qsClient = @"SELECT CLIENT.Titre,  CLIENT.Nom, CLIENT.Prenom, DEVIS.NumeroDevis, CLIENT.Email, DEVIS.DateDebutValidite, DEVIS.DateFinValidite FROM CLIENT, DEVIS WHERE DEVIS.ID='" + EscapeSql(((myCheckBox) c).ID) + "' AND CLIENT.ID=DEVIS.IDClient ;";
                        // Fields are read by position after splitting on '|': 0 title, 1 name, 2
                        // first name, 3 quote number, 4 email, 5 and 6 validity dates, converted
                        // from year-month-day to day-month-year.
                        String ret = SQLQuery.FnExecSelectQuery(qsClient, 0);

                        List<string> replace = new List<string>();
                        replace.Add(TBDetail.Text.Replace("#TITRE#", ret.Split('|')[0]).Replace("#NAME#", ret.Split('|')[1]).Replace("#SURNAME#", ret.Split('|')[2]).Replace("#NUMERO_DEVIS#", ret.Split('|')[3]).Replace("#DATEDEBUTVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(ret.Split('|')[5])).Replace("#DATEFINVALIDITE#", TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(ret.Split('|')[6])));
                        String email = ret.Split('|')[4];
                        String pieceJointe = ((myCheckBox) c).filePath;

                        docxMgr.generateDocx("", replace, true, true, false);
                        // Writes today's date as yyyy-MM-dd into the quote's letter reminder date
                        // before Word is opened.
                        string qsDevis = "UPDATE `DEVIS` SET `DateRappelCourrier` = '" + DateTime.Today.ToString("yyyy-MM-dd") + "' WHERE `DEVIS`.`ID` = '" + EscapeSql(((myCheckBox)c).ID) + "';";
                        SQLQuery.FnExecUpdateQuery(qsDevis);

                        // Opens the quote document created at load for this checkbox.
                        System.Diagnostics.Process.Start("WINWORD.EXE", "\"" + ((myCheckBox)c).filePath + "\"");
                        // Collects one line per printed quote, e.g. "Courrier imprimé: Nom Prenom:
                        // Devis 123".
                        errors += "Courrier imprimé: " + ret.Split('|')[1] + " " + ret.Split('|')[2] + ": Devis " + ret.Split('|')[3] + "\r\n";
                    }
                }
            }
            if (errors != "")
            {
                System.Windows.Forms.MessageBox.Show(errors, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        private void TSBSend_Click(object sender, EventArgs e)
        {
            FnSendMails();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCourrierDevis));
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
          this.TSBSend.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
          this.TSBSend.Image = ((System.Drawing.Image)(resources.GetObject("TSBSend.Image")));
          this.TSBSend.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.TSBSend.Name = "TSBSend";
          this.TSBSend.Size = new System.Drawing.Size(64, 35);
          this.TSBSend.Text = "Imprimer";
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
          // FrmCourrierDevis
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(1234, 599);
          this.Controls.Add(this.splitContainer1);
          this.Controls.Add(this.toolStrip1);
          this.Name = "FrmCourrierDevis";
          this.ShowIcon = false;
          this.ShowInTaskbar = false;
          this.Text = "Courrier Devis";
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

        #endregion
        private IContainer components;
        private TextBox TBTitle;
        private TextBox TBDetail;
        private ToolStrip toolStrip1;
        private ToolStripButton TSBSend;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton TSBClose;
        private SplitContainer splitContainer1;
        private TableLayoutPanel TLPListMail;
        private string listAddress = "";
        /// <summary>
        /// Semicolon-terminated quote IDs read by load.
        /// </summary>
        private string idDevisListing = "";
        /// <summary>
        /// Row controls indexed by position in the ID list; sized for up to 999 IDs.
        /// </summary>
        private myCheckBox[] CKBList = new myCheckBox[999];
        private myButton[] BTList = new myButton[999];
        /// <summary>
        /// Default true; only constructors given false clear it.
        /// </summary>
        private bool showWindow = true;
    }
}
