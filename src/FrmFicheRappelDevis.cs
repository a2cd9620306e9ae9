/*
 * Shows a grid of quote reminders in one of three listings (all, not sent, sent) and lets the user
 * tick rows for an email or a postal reminder. refreshView is the single loader: it asks
 * RappelsMgr for an XML string, binds it through a DataSet, appends two editable checkbox columns
 * and records, in instance fields, the grid index of each column the handlers need. The mail and
 * postal handlers then read those indexes plus the hidden id columns 0 and 1 to build
 * ';'-separated lists for the follow-up dialogs. FnGenerateListingList turns the visible grid into
 * padded text, which both the listing window and the Excel export use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;

namespace ValvoTo
{
    public class FrmFicheRappelDevis : Form
    {
        private string DBIDClient = "";
        /// <summary>
        /// Listing selectors passed to refreshView; any other value makes it return with the grid
        /// left empty.
        /// </summary>
        private static int _TYPE_RAPPELS_ALL = 0;
        private static int _TYPE_RAPPELS_NOT_SENT = 1;
        private static int _TYPE_RAPPELS_SENT = 2;

        /// <summary>
        /// Remembered so that Load and Activated reload the listing last chosen from the menu; it
        /// starts at 0, the full listing.
        /// </summary>
        private int current_Type_listing = 0;

        private static int MaxTxtBox = 99;
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];

        private DataGridViewCheckBoxColumn DGVCB_MAIL;
        private DataGridViewCheckBoxColumn DGVCB_COURRIER;

        /// <summary>
        /// Grid column indexes filled by refreshView and read by the click handlers. The column
        /// scan starts at 1, so 0 means the column was not found.
        /// </summary>
        private int indexAddressEMail = 0;
        private int indexCheckBoxMail = 0;
        private int indexCheckBoxCourrier = 0;
        private int indexDateRappelMailSent01 = 0;
        private int indexDateRappelMailSent02 = 0;
        private int indexDateRappelCourrier = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton TSBPrintListing;
        private System.Windows.Forms.ToolStripButton TSBExcel;
        private System.Windows.Forms.ToolStripButton TSBPrintExcel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton TSBMailXLS;
        private System.Windows.Forms.ToolStripButton TSBMailTXT;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.DataGridView DGVListObj;
        private System.Windows.Forms.ToolStripButton TSBRappelMail;
        private System.Windows.Forms.ToolStripButton TSBRappelCourrier;
        private System.Windows.Forms.ToolStripDropDownButton TSBTypeRappel;
        private System.Windows.Forms.ToolStripMenuItem rappelsActifsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rappelActifsNonEnvoyésToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rappelsEnvoyésToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;

        /// <summary>
        /// Only this constructor subscribes to Activated, so the grid reloads each time the form
        /// regains focus, for example after a mail or postal dialog closes.
        /// </summary>
        public FrmFicheRappelDevis()
        {
            InitializeComponent();
            this.Activated += FrmRappel_Activated;
        }
        /// <summary>
        /// This instance does not subscribe to Activated, so it reloads only on Load and on menu
        /// picks.
        /// </summary>
        public FrmFicheRappelDevis(string DBIDClient)
        {
            InitializeComponent();
            this.DBIDClient = DBIDClient;

        }

        private void FrmRappel_Activated(object sender, EventArgs e)
        {
            this.refreshView(current_Type_listing);
        }

        private void refreshView(int typeListing)
        {
            // Stored before the type is checked, so an unknown value is still remembered even
            // though nothing is loaded.
            this.current_Type_listing = typeListing;

            // Dropping the binding and every column keeps the checkbox columns added on a previous
            // load from piling up.
            this.DGVListObj.DataSource = null;
            this.DGVListObj.Columns.Clear();
            // A read-only grid would override the per-column setting, so the grid is opened here
            // and each data column is locked again below.
            this.DGVListObj.ReadOnly = false;

            string retour = "";
            if (typeListing == _TYPE_RAPPELS_NOT_SENT)
            {
                retour = RappelsMgr.get_Active_RappelsDevisNotSent();
            }
            else if (typeListing == _TYPE_RAPPELS_ALL)
            {
                retour = RappelsMgr.get_Active_RappelsDevis_All();
            }
            else if (typeListing == _TYPE_RAPPELS_SENT)
            {
                retour = RappelsMgr.get_Active_RappelsDevisSent();
            }
            else
            {
                return;
            }

            // Every occurrence of these substrings is removed, wherever it appears in the text.
            retour = retour.Replace("null", "");
            retour = retour.Replace("0000-00-00", "");

            // Reset so that a column absent from the new listing cannot keep an index from the
            // previous one.
            indexCheckBoxMail = 0;
            indexCheckBoxCourrier = 0;
            indexDateRappelCourrier = 0;
            indexDateRappelMailSent01 = 0;
            indexDateRappelMailSent02 = 0;
            indexAddressEMail = 0;

            int indexDateDebutValidite = 0;
            int indexDateFinValidite = 0;
            int indexMontantHTVA = 0;

            // ReadXml without a schema infers every column as string, which lets the row loop
            // below write reformatted dates and amounts back as text.
            System.IO.StringReader rdr = new System.IO.StringReader(retour);
            System.Xml.XmlReader reader = XmlReader.Create(rdr);
            DataSet ds = new DataSet();
            ds.ReadXml(reader);

            if (ds.Tables.Count > 0)
            {

                // The table is bound first, so the two unbound checkbox columns land after its
                // columns and are always the last two. FnGenerateListingList relies on this when
                // it stops at Count - 2.
                this.DGVListObj.DataSource = (DataTable)ds.Tables[0];

                DGVCB_MAIL = new DataGridViewCheckBoxColumn();
                DGVCB_MAIL.HeaderText = "Rappel MAIL";
                DGVCB_MAIL.TrueValue = true;
                DGVCB_MAIL.FalseValue = false;
                DGVCB_MAIL.Name = "DGVCB_MAIL";
                this.DGVListObj.Columns.Add(DGVCB_MAIL);

                DGVCB_COURRIER = new DataGridViewCheckBoxColumn();
                DGVCB_COURRIER.HeaderText = "Rappel COURRIER";
                DGVCB_COURRIER.TrueValue = true;
                DGVCB_COURRIER.FalseValue = false;
                DGVCB_COURRIER.Name = "DGVCB_COURRIER";
                this.DGVListObj.Columns.Add(DGVCB_COURRIER);

                // Column 0 is never scanned, which is why an index of 0 doubles as "not found".
                for (int index = 1; index < this.DGVListObj.ColumnCount; index++)
                {
                    this.DGVListObj.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (this.DGVListObj.Columns[index].HeaderText.ToLower().Contains("entretien"))
                    {
                        this.DGVListObj.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    if (this.DGVListObj.Columns[index].Name == "MontantHTVA")
                    {
                        indexMontantHTVA = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "DGVCB_MAIL")
                    {
                        indexCheckBoxMail = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "DGVCB_COURRIER")
                    {
                        indexCheckBoxCourrier = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "Email")
                    {
                        indexAddressEMail = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "DateRappelCourrier")
                    {
                        indexDateRappelCourrier = index;
                    }

                    if (this.DGVListObj.Columns[index].Name == "DateRappelMailSent01")
                    {
                        indexDateRappelMailSent01 = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "DateRappelMailSent02")
                    {
                        indexDateRappelMailSent02 = index;
                    }

                    if (this.DGVListObj.Columns[index].Name == "DateDebutValidite")
                    {
                        indexDateDebutValidite = index;
                    }
                    if (this.DGVListObj.Columns[index].Name == "DateFinValidite")
                    {
                        indexDateFinValidite = index;
                    }

                    // Names are matched above before the header text is translated, because Name
                    // keeps the database column name while HeaderText changes here.
                    this.DGVListObj.Columns[index].HeaderText = TranslateColumnText.getTextForDBColumnName(this.DGVListObj.Columns[index].HeaderText);

                    this.DGVListObj.Columns[index].ReadOnly = true;
                }
                // Every column was locked in the loop, so the two checkbox columns are reopened
                // afterwards for user ticks.
                DGVCB_MAIL.ReadOnly = false;
                DGVCB_COURRIER.ReadOnly = false;

                // Columns 0 and 1 hold identifiers the handlers read directly by position, so they
                // stay in the grid but hidden.
                DGVListObj.Columns[0].Visible = DGVListObj.Columns[1].Visible = false;
            }

            for (int index = 0; index < DGVListObj.Rows.Count; index++)
            {
                // Unbound checkbox cells start as null; setting false lets the handlers cast the
                // value to bool.
                this.DGVListObj.Rows[index].Cells[indexCheckBoxMail].Value = false;
                this.DGVListObj.Rows[index].Cells[indexCheckBoxCourrier].Value = false;

                if (indexDateRappelCourrier != 0)
                {
                    // Each date cell is replaced by TranslateDate's result on its text. A date
                    // blanked by the earlier '0000-00-00' removal arrives as an empty string.
                    this.DGVListObj.Rows[index].Cells[indexDateRappelCourrier].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(this.DGVListObj.Rows[index].Cells[indexDateRappelCourrier].Value.ToString());
                }
                if (indexDateRappelMailSent01 != 0)
                {
                    this.DGVListObj.Rows[index].Cells[indexDateRappelMailSent01].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(this.DGVListObj.Rows[index].Cells[indexDateRappelMailSent01].Value.ToString());
                }
                if (indexDateRappelMailSent02 != 0)
                {
                    this.DGVListObj.Rows[index].Cells[indexDateRappelMailSent02].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(this.DGVListObj.Rows[index].Cells[indexDateRappelMailSent02].Value.ToString());
                }

                if (indexDateFinValidite != 0)
                {
                    this.DGVListObj.Rows[index].Cells[indexDateFinValidite].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(this.DGVListObj.Rows[index].Cells[indexDateFinValidite].Value.ToString());
                }
                if (indexDateDebutValidite != 0)
                {
                    this.DGVListObj.Rows[index].Cells[indexDateDebutValidite].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(this.DGVListObj.Rows[index].Cells[indexDateDebutValidite].Value.ToString());
                }

                // The empty check avoids a lone '€' in a blank cell; a value such as 125.50
                // becomes "125.50€".
                if (indexMontantHTVA != 0 && this.DGVListObj.Rows[index].Cells[indexMontantHTVA].Value.ToString() != "")
                {
                    this.DGVListObj.Rows[index].Cells[indexMontantHTVA].Value = this.DGVListObj.Rows[index].Cells[indexMontantHTVA].Value.ToString() + "€";
                }
            }
        }

        private void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                string Udid = this.DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
            }
        }

        private void FrmFicheRappel_Load(object sender, EventArgs e)
        {
            refreshView(current_Type_listing);
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTAddChaud_Click(object sender, EventArgs e)
        {
        }

        private void FnSave()
        {
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            FnSave();
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
        }

        private void TSBRappelMail_Click(object sender, EventArgs e)
        {
            string EmailAddressList = "";
            string DEVISList = "";
            // Commits a checkbox edit still in progress, so a box the user just ticked is counted.
            DGVListObj.EndEdit();

            for (int index = 0; index < DGVListObj.Rows.Count; index++)
            {
                if( DGVListObj.Rows[index].Cells[indexCheckBoxMail].Value != null)
                { 
                    bool getCheckboxOfTheLine = (bool)DGVListObj.Rows[index].Cells[indexCheckBoxMail].Value;
                    if (getCheckboxOfTheLine)
                    {
                        // Each ticked row adds at least ';' here. The dialog below therefore opens
                        // whenever one or more rows are ticked, and it receives only the column-1
                        // identifiers.
                        EmailAddressList += DGVListObj.Rows[index].Cells[indexAddressEMail].Value.ToString() + ";";
                        DEVISList += DGVListObj.Rows[index].Cells[1].Value.ToString() + ";";
                    }
                }
            }

            if (EmailAddressList != "")
            {
                FrmMailingDevis frmMail = new FrmMailingDevis(DEVISList, true);
                frmMail.ShowDialog();
            }
        }

        private void TSBRappelCourrier_Click(object sender, EventArgs e)
        {
            string addressList = "";
            string idList = "";
            // Commits a pending checkbox edit before the ticks are read.
            DGVListObj.EndEdit();

            for (int index = 0; index < DGVListObj.Rows.Count; index++)
            {
                if (DGVListObj.Rows[index].Cells[indexCheckBoxCourrier].Value != null)
                {
                    bool getCheckboxOfTheLine = (bool)DGVListObj.Rows[index].Cells[indexCheckBoxCourrier].Value;
                    if (getCheckboxOfTheLine)
                    {
                        // Both lists come from the hidden columns: column 0 feeds the non-empty
                        // check and column 1 feeds the identifier list passed to FrmCourrierDevis.
                        addressList += DGVListObj.Rows[index].Cells[0].Value.ToString() + ";";
                        idList += DGVListObj.Rows[index].Cells[1].Value.ToString() + ";";
                    }
                }
            }

            if (addressList != "")
            {
                FrmCourrierDevis _frmCourrierDevis = new FrmCourrierDevis(idList, 1, true);
                _frmCourrierDevis.ShowDialog();
            }
        }

        private void TSBPrintListing_Click(object sender, EventArgs e)
        {
            string textForListing = FnGenerateListingList();

            FrmListing Frm = new FrmListing(textForListing, false);
            Frm.ShowDialog();
        }

        /// <summary>
        /// Builds fixed-width text: each visible cell from column 1 up to the checkbox columns is
        /// padded to 27 characters and followed by " : ", so each column takes 30 characters. The
        /// first row also emits a header line and a dash rule of equal length. With no rows, the
        /// result is an empty string.
        /// </summary>
        private string FnGenerateListingList()
        {
            string aTxtForGridOnlyToCopyToExcel = string.Empty;
            string Head2CopyToExcel = string.Empty;

            for (int index = 0; index < DGVListObj.Rows.Count; index++)
            {
                aTxtForGridOnlyToCopyToExcel += "\r\n";

                // The index == 0 test in the loop condition builds the header only while the first
                // row is processed.
                for (int index2 = 1; index == 0 && index2 < DGVListObj.Columns.Count - 2; index2++)
                {
                    if (DGVListObj.Columns[index2].Visible)
                    {
                        Head2CopyToExcel += (this.DGVListObj.Columns[index2].HeaderText).Replace(":", " ").PadRight(27) + " : ";
                    }
                }

                if (index == 0)
                {
                    aTxtForGridOnlyToCopyToExcel += "\r\n";
                    aTxtForGridOnlyToCopyToExcel += Head2CopyToExcel + "\r\n";
                    // A dash line as long as the header line, e.g. 60 dashes for two visible
                    // columns.
                    aTxtForGridOnlyToCopyToExcel += "-".PadRight(Head2CopyToExcel.Length, '-') + "\r\n";
                }

                for (int index2 = 1; index2 < DGVListObj.Columns.Count - 2; index2++)
                {
                    if (DGVListObj.Columns[index2].Visible)
                    {
                        // Colons are replaced with spaces so they cannot be confused with the " :
                        // " separator.
                        aTxtForGridOnlyToCopyToExcel += this.DGVListObj.Rows[index].Cells[index2].Value.ToString().Replace(":", " ").PadRight(27) + " : ";
                    }
                }
            }

            return aTxtForGridOnlyToCopyToExcel;
        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string aLocalDir = Application.StartupPath;
            // "hh" is the 12-hour clock, so morning and evening runs at the same clock time give
            // the same name prefix.
            string aHeader = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Rappel";
            string textForListing = FnGenerateListingList();
            bool forceQuick = false;
            bool blackHeader = true;
            bool autoComplete = true;

            // The export is built from the same text as the printed listing.
            TransformToExcel export = new TransformToExcel(aLocalDir, aHeader, textForListing, forceQuick, blackHeader, 2, autoComplete);
        }

        private void rappelsActifsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshView(_TYPE_RAPPELS_ALL);
        }

        private void rappelActifsNonEnvoyésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshView(_TYPE_RAPPELS_NOT_SENT);
        }

        private void rappelsEnvoyésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            refreshView(_TYPE_RAPPELS_SENT);
        }

        /// <summary>
        /// Frees the designer component container when the form is disposed, then lets the base
        /// form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the listing print, Excel print and both Mail buttons are created
        /// hidden, and the grid starts read-only until refreshView unlocks it. Load is wired here,
        /// while Activated is wired in the parameterless constructor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheRappelDevis));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrintListing = new System.Windows.Forms.ToolStripButton();
            this.TSBExcel = new System.Windows.Forms.ToolStripButton();
            this.TSBPrintExcel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBMailXLS = new System.Windows.Forms.ToolStripButton();
            this.TSBMailTXT = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBRappelMail = new System.Windows.Forms.ToolStripButton();
            this.TSBRappelCourrier = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBTypeRappel = new System.Windows.Forms.ToolStripDropDownButton();
            this.rappelsActifsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rappelActifsNonEnvoyésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rappelsEnvoyésToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.DGVListObj = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrintListing,
            this.TSBExcel,
            this.TSBPrintExcel,
            this.toolStripSeparator2,
            this.TSBMailXLS,
            this.TSBMailTXT,
            this.toolStripSeparator3,
            this.TSBRappelMail,
            this.TSBRappelCourrier,
            this.toolStripSeparator1,
            this.TSBTypeRappel,
            this.toolStripSeparator4,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(972, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrintListing
            // 
            this.TSBPrintListing.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrintListing.Image")));
            this.TSBPrintListing.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrintListing.Name = "TSBPrintListing";
            this.TSBPrintListing.Size = new System.Drawing.Size(103, 35);
            this.TSBPrintListing.Text = "Imprimer Listing";
            this.TSBPrintListing.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrintListing.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrintListing.Visible = false;
            this.TSBPrintListing.Click += new System.EventHandler(this.TSBPrintListing_Click);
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
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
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
            // 
            // TSBMailTXT
            // 
            this.TSBMailTXT.Image = ((System.Drawing.Image)(resources.GetObject("TSBMailTXT.Image")));
            this.TSBMailTXT.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBMailTXT.Name = "TSBMailTXT";
            this.TSBMailTXT.Size = new System.Drawing.Size(59, 35);
            this.TSBMailTXT.Text = "Mail(txt)";
            this.TSBMailTXT.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBMailTXT.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBMailTXT.Visible = false;
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBRappelMail
            // 
            this.TSBRappelMail.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappelMail.Image")));
            this.TSBRappelMail.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappelMail.Name = "TSBRappelMail";
            this.TSBRappelMail.Size = new System.Drawing.Size(149, 35);
            this.TSBRappelMail.Text = "Envoyer les rappels MAIL";
            this.TSBRappelMail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappelMail.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappelMail.Click += new System.EventHandler(this.TSBRappelMail_Click);
            // 
            // TSBRappelCourrier
            // 
            this.TSBRappelCourrier.Image = ((System.Drawing.Image)(resources.GetObject("TSBRappelCourrier.Image")));
            this.TSBRappelCourrier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBRappelCourrier.Name = "TSBRappelCourrier";
            this.TSBRappelCourrier.Size = new System.Drawing.Size(187, 35);
            this.TSBRappelCourrier.Text = "Imprimer les rappels COURRIER";
            this.TSBRappelCourrier.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBRappelCourrier.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBRappelCourrier.Click += new System.EventHandler(this.TSBRappelCourrier_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBTypeRappel
            // 
            this.TSBTypeRappel.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.rappelsActifsToolStripMenuItem,
            this.rappelActifsNonEnvoyésToolStripMenuItem,
            this.rappelsEnvoyésToolStripMenuItem});
            this.TSBTypeRappel.Image = ((System.Drawing.Image)(resources.GetObject("TSBTypeRappel.Image")));
            this.TSBTypeRappel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBTypeRappel.Name = "TSBTypeRappel";
            this.TSBTypeRappel.Size = new System.Drawing.Size(109, 35);
            this.TSBTypeRappel.Text = "Type de Rappels";
            this.TSBTypeRappel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBTypeRappel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            // 
            // rappelsActifsToolStripMenuItem
            // 
            this.rappelsActifsToolStripMenuItem.Name = "rappelsActifsToolStripMenuItem";
            this.rappelsActifsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.rappelsActifsToolStripMenuItem.Text = "Rappels";
            this.rappelsActifsToolStripMenuItem.Click += new System.EventHandler(this.rappelsActifsToolStripMenuItem_Click);
            // 
            // rappelActifsNonEnvoyésToolStripMenuItem
            // 
            this.rappelActifsNonEnvoyésToolStripMenuItem.Name = "rappelActifsNonEnvoyésToolStripMenuItem";
            this.rappelActifsNonEnvoyésToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.rappelActifsNonEnvoyésToolStripMenuItem.Text = "Rappel non envoyés";
            this.rappelActifsNonEnvoyésToolStripMenuItem.Click += new System.EventHandler(this.rappelActifsNonEnvoyésToolStripMenuItem_Click);
            // 
            // rappelsEnvoyésToolStripMenuItem
            // 
            this.rappelsEnvoyésToolStripMenuItem.Name = "rappelsEnvoyésToolStripMenuItem";
            this.rappelsEnvoyésToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.rappelsEnvoyésToolStripMenuItem.Text = "Rappels Envoyés";
            this.rappelsEnvoyésToolStripMenuItem.Click += new System.EventHandler(this.rappelsEnvoyésToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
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
            // DGVListObj
            // 
            this.DGVListObj.AllowUserToAddRows = false;
            this.DGVListObj.AllowUserToDeleteRows = false;
            this.DGVListObj.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.DGVListObj.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.DGVListObj.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            this.DGVListObj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DGVListObj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGVListObj.Location = new System.Drawing.Point(0, 38);
            this.DGVListObj.MultiSelect = false;
            this.DGVListObj.Name = "DGVListObj";
            this.DGVListObj.ReadOnly = true;
            this.DGVListObj.RowHeadersVisible = false;
            this.DGVListObj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.DGVListObj.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.DGVListObj.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DGVListObj.Size = new System.Drawing.Size(972, 453);
            this.DGVListObj.TabIndex = 3;
            // 
            // FrmFicheRappelDevis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(972, 491);
            this.Controls.Add(this.DGVListObj);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheRappelDevis";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Rappels";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmFicheRappel_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGVListObj)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
