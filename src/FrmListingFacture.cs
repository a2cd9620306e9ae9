/*
 * Lists invoices for one calendar year in a grid by running SQL queries and loading their XML
 * results into a DataSet. The rows above the grid hold three text boxes and a year picker. These
 * feed either a LIKE-based search or one of three fixed listings (all, unpaid, overdue).
 * _TYPE_LISTING remembers which fixed listing ran last, so refreshView can rerun it when the form
 * is activated or the year changes. Every query path ends in FnFillDataGridView, which hides the
 * ID columns, adds a preview button and reformats cells by position. Row clicks open a PDF preview
 * or a detail dialog, and the export buttons flatten the visible grid into padded text.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    public partial class FrmListingFacture : Form
    {
        /// <summary>
        /// Sized by the static MaxTxtBox, which is set before any instance field initializer runs;
        /// only indices 0 to 2 hold boxes, and each box sits at the same index as its label.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        /// <summary>
        /// Labels at indices 0 to 3; each DBColumnName is the SQL column that FnSearchQuery filters
        /// on when the matching text box is filled.
        /// </summary>
        myLabel[] LBLData = new myLabel[MaxTxtBox];
        /// <summary>
        /// Year filter shared by every query; its Value stays on 1 January, so Value and
        /// Value.AddYears(1) bound exactly one calendar year.
        /// </summary>
        DateTimePicker dtpYear;

        static int MaxTxtBox = 99;
        /// <summary>
        /// Holds the last XML string handed to FnFillDataGridView, before that method strips its
        /// markers.
        /// </summary>
        String currentXML = "";
        int indexActive = 15;
        /// <summary>
        /// Starts at 0, which is _LISTING_ALL_FACTURES, so refreshView falls back to the full
        /// listing until another fixed listing is chosen.
        /// </summary>
        int _TYPE_LISTING;
        /// <summary>
        /// The three codes below are compared against _TYPE_LISTING in refreshView; FnSearchQuery
        /// never changes it, so a refresh after the search boxes are cleared returns to the last
        /// fixed listing.
        /// </summary>
        static int _LISTING_ALL_FACTURES = 0;
        static int _LISTING_NOTPAID_FACTURES = 1;
        static int _LISTING_LATE_FACTURES = 2;
        /// <summary>
        /// Grid column index of the preview button, found by header text in FnFillDataGridView; 0
        /// means not found, and column 0 is hidden, so it can't be clicked.
        /// </summary>
        int indexFactureApercu;
        


        public FrmListingFacture()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it adds controls to TLPData, which the
            // designer code creates.
            FnInitializeSearchPanel();

            
            // Wired here rather than in the designer; CellClick fires for any cell, and the
            // handler decides by column what to open.
            DGVListObj.CellClick += new DataGridViewCellEventHandler(DGVListObj_CellClick);
            // Activated fires again when a detail dialog opened from the grid closes, so the grid
            // is re-queried and shows edits made there.
            Activated += FrmListingFacture_Activated;
        }

        /// <summary>
        /// TLPData has two columns, so each Controls.Add fills the next cell left to right, putting
        /// every label beside its input; the fourth pair goes past the three designer rows, and the
        /// panel adds a row for it.
        /// </summary>
        private void FnInitializeSearchPanel()
        {
            // compt pairs TBData[compt] with LBLData[compt] and is passed to the box constructor;
            // FnSearchQuery later reads it back as ID to find the label's column.
            int compt = 0;

            LBLData[compt] = new myLabel();
            LBLData[compt].Text = "Numéro Facture";
            LBLData[compt].DBColumnName = "FACTURE.NumeroFacture";
            TLPData.Controls.Add(LBLData[compt]);

            TBData[compt] = new myTextBox(compt);
            // Pressing Enter in any box runs the search, and Leave cleans the text each time focus
            // moves away.
            TBData[compt].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[compt].Leave += new EventHandler(TBData_Leave);
            TLPData.Controls.Add(TBData[compt]);

            TBData[compt].Dock = DockStyle.Fill;
            LBLData[compt].Dock = DockStyle.Fill;
            

            compt = 1;
            LBLData[compt] = new myLabel();
            LBLData[compt].Text = "Nom Client";
            LBLData[compt].DBColumnName = "CLIENT.Nom";
            TLPData.Controls.Add(LBLData[compt]);

            TBData[compt] = new myTextBox(compt);
            TBData[compt].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[compt].Leave += new EventHandler(TBData_Leave);
            TLPData.Controls.Add(TBData[compt]);

            TBData[compt].Dock = DockStyle.Fill;
            LBLData[compt].Dock = DockStyle.Fill;
            

            compt = 2;
            LBLData[compt] = new myLabel();
            LBLData[compt].Text = "Numéro Devis";
            LBLData[compt].DBColumnName = "DEVIS.NumeroDevis";
            TLPData.Controls.Add(LBLData[compt]);

            TBData[compt] = new myTextBox(compt);
            TBData[compt].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[compt].Leave += new EventHandler(TBData_Leave);
            TLPData.Controls.Add(TBData[compt]);

            TBData[compt].Dock = DockStyle.Fill;
            LBLData[compt].Dock = DockStyle.Fill;
            

            // dateTimepicker YYYY pour définir l'année associée
            compt = 3;
            // This label's DBColumnName isn't used for searching, because FnSearchQuery only reads
            // myTextBox controls; the year filter is added to every query separately.
            LBLData[compt] = new myLabel();
            LBLData[compt].Text = "Année à afficher";
            LBLData[compt].DBColumnName = "FACTURE.DateFacturation";
            TLPData.Controls.Add(LBLData[compt]);

            dtpYear = new DateTimePicker();
            dtpYear.Format = DateTimePickerFormat.Custom;
            dtpYear.CustomFormat = "yyyy";
            dtpYear.ShowUpDown = true;
            // Setting Value before ValueChanged is attached keeps this first assignment from
            // starting a query while the form is still being built.
            dtpYear.Value = new DateTime(DateTime.Today.Year, 1, 1);
            // Enter in the picker also runs the text search, which still applies the chosen year.
            dtpYear.KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);

            LBLData[compt].Dock = DockStyle.Fill;
            dtpYear.Dock = DockStyle.Fill;
            TLPData.Controls.Add(dtpYear);
            dtpYear.ValueChanged += new EventHandler(dtpYear_ValueChanged);
            

        }

        /// <summary>
        /// Changing the year reruns whichever view is current: the search if any box has text,
        /// otherwise the last fixed listing.
        /// </summary>
        void dtpYear_ValueChanged(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// Rewrites the box's own text, so the user sees the cleaned value; FnSearchQuery cleans it
        /// again because Enter can search before focus leaves.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        /// <summary>
        /// (char)Keys.Return is '\r' (13), the character KeyPress reports for the Enter key.
        /// </summary>
        private void FrmListing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Return)
            {
                FnSearchQuery();
            }
        }

        void FrmListingFacture_Activated(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// A non-empty search box takes priority over the stored listing type. Example: with "12"
        /// in Numéro Facture and _TYPE_LISTING set to the late listing, a refresh runs the text
        /// search and ignores the late listing.
        /// </summary>
        private void refreshView()
        {
            foreach( Control c in TLPData.Controls)
            {
                // Compares the exact runtime type name, so only the search boxes count, never the
                // labels or the DateTimePicker.
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    FnSearchQuery();
                    return;
                }
            }
            if (_TYPE_LISTING == _LISTING_ALL_FACTURES)
            {
                FnQueryDefaultListingFactures();
            }
            else if (_TYPE_LISTING == _LISTING_LATE_FACTURES)
            {
                FnQueryLateListingFactures();
            }
            else if (_TYPE_LISTING == _LISTING_NOTPAID_FACTURES)
            {
                FnQueryNotPaidListingFactures();
            }
        }

        private void TSBPrintListing_Click(object sender, EventArgs e)
        {
            
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Column positions below assume the SELECT order used by every query: 0 IdFacture, 1
        /// IdClient, 2 IdDevis, 3 invoice number, 4 NumeroDevis, 5 Nom, 6 Prenom, 7 Paye, 8
        /// DateFacturation, 9 DateEcheance, 10 MTVAC, 11 Type.
        /// </summary>
        private void FnFillDataGridView(string strListingXML)
        {
            currentXML = strListingXML;
            // Index 7 is the Paye column, shown as OUI or NON below.
            int _COL_DECOMPTE = 7;
            int _DATE_FACT = 8;
            int _DATE_ECHEANCE = 9;
            int _MONTANT_TVAC = 10;

            // Unbinding and clearing the columns first drops the button column added on the
            // previous fill, so the preview button never appears twice.
            DGVListObj.DataSource = null;
            DGVListObj.Columns.Clear();
            DGVListObj.Refresh();
            // Reset so a fill that yields no table leaves no stale preview index behind.
            indexFactureApercu = 0;


            // Each occurrence of these texts is replaced in the raw XML, turning null markers and
            // zero dates into empty strings that the empty checks below skip.
            strListingXML = strListingXML.Replace("null", "");
            strListingXML = strListingXML.Replace("0000-00-00", "");

            XmlReader xmlr = XmlReader.Create(new StringReader(strListingXML));
            DataSet ds = new DataSet();
            ds.ReadXml(xmlr);

            // When the XML holds no rows, ReadXml can produce no table, and the grid is left with
            // no columns at all.
            if (ds.Tables.Count > 0)
            {
                DGVListObj.DataSource = ds.Tables[0];
                // The three ID columns stay in the bound table because DGVListObj_CellClick reads
                // them from cells 0, 1 and 2 of the clicked row.
                DGVListObj.Columns[0].Visible = false;
                DGVListObj.Columns[1].Visible = false;
                DGVListObj.Columns[2].Visible = false;

                // Added after binding, so it becomes the last column, after every SQL column.
                DataGridViewButtonColumn buttonColumn4 = new DataGridViewButtonColumn();
                DGVListObj.Columns.Add(buttonColumn4);
                buttonColumn4.HeaderText = "Aperçu";
                buttonColumn4.Text = "Aperçu";
                buttonColumn4.Name = "btn";
                // With column text used as the button value, the cells themselves hold no value of
                // their own.
                buttonColumn4.UseColumnTextForButtonValue = true;

                
                // Starts at 1 and passes each current header through the translator; the last
                // header containing "aperçu" after translation becomes indexFactureApercu.
                for (int i = 1; i < DGVListObj.ColumnCount; i++)
                {
                   DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                   if (DGVListObj.Columns[i].HeaderText.ToLower().Contains("aperçu"))
                   {
                       indexFactureApercu = i;
                   }
                }


                // DBNull cell values turn into "" through ToString, so missing XML elements behave
                // like the emptied null markers.
                for (int i = 0; i < DGVListObj.Rows.Count; i++)
                {
                    // Amounts get the formatted number plus a euro sign; dates go from YYYY-MM-DD
                    // to DD-MM-YYYY order.
                    if (DGVListObj.Rows[i].Cells[_MONTANT_TVAC].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[_MONTANT_TVAC].Value = FormatMgr.FnFormatNumber(DGVListObj.Rows[i].Cells[_MONTANT_TVAC]) + "€";
                        
                    }
                    if (DGVListObj.Rows[i].Cells[_DATE_FACT].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[_DATE_FACT].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[_DATE_FACT].Value.ToString());
                    }
                    if (DGVListObj.Rows[i].Cells[_DATE_ECHEANCE].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[_DATE_ECHEANCE].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[_DATE_ECHEANCE].Value.ToString());
                    }
                    // Only the exact text "1" becomes OUI; anything else, including an empty
                    // value, becomes NON.
                    if (DGVListObj.Rows[i].Cells[_COL_DECOMPTE].Value.ToString() == "1")
                    {
                        DGVListObj.Rows[i].Cells[_COL_DECOMPTE].Value = "OUI";
                    }
                    else
                    {
                        DGVListObj.Rows[i].Cells[_COL_DECOMPTE].Value = "NON";
                    }
                }
            }
        }
        /// <summary>
        /// Each fixed listing is a UNION of two halves split on PCSurTotal. Rows with PCSurTotal
        /// '100' show MontantTVAC unchanged; others apply both percentage reductions. Example: 1000
        /// with Reduction 10 and PCReducFastAccepted 2 gives 1000 × 90/100 × 98/100 = 882.
        /// </summary>
        private void FnQueryNotPaidListingFactures()
        {
            // Recorded first so refreshView reruns this listing on later activations and year
            // changes.
            _TYPE_LISTING = _LISTING_NOTPAID_FACTURES;
            // Year bounds: a picker on 2024 gives DateFacturation >= '2024-01-01' and <
            // '2025-01-01'; the final ORDER BY applies to the combined UNION result.
            string strQuery = "SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC * (100-FACTURE.Reduction)/100 * (100-FACTURE.PCReducFastAccepted)/100 as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + 
                                "' AND FACTURE.Paye='0' " +
                                " AND FACTURE.Paye='0' AND FACTURE.PCSurTotal<>'100'   UNION "+
                                " SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + 
                                "' AND FACTURE.Paye='0' AND FACTURE.PCSurTotal='100'  ORDER BY    NumFact DESC ; ";

            // The markers are stripped here and again inside FnFillDataGridView; the second pass
            // finds nothing left to replace.
            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQuery);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }

        /// <summary>
        /// Same as the unpaid listing, with the added rule that the due date is today or earlier.
        /// </summary>
        private void FnQueryLateListingFactures()
        {
            _TYPE_LISTING = _LISTING_LATE_FACTURES;
            string strQuery = "";
            // DateTime.Now is read when the query is built, so an invoice due today counts as
            // late, because of the <= comparison.
            strQuery = "SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC * (100-FACTURE.Reduction)/100 * (100-FACTURE.PCReducFastAccepted)/100 as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' "+
                                " AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + "'"+
                                " AND FACTURE.Paye='0' "+
                                " AND FACTURE.DateEcheance <='" + DateTime.Now.ToString("yyyy-MM-dd") + "'  AND FACTURE.PCSurTotal<>'100'   UNION " +
                                " SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC   as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' " +
                                " AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + "'" +
                                " AND FACTURE.Paye='0' " +
                                " AND FACTURE.DateEcheance <='" + DateTime.Now.ToString("yyyy-MM-dd") + "'   AND FACTURE.PCSurTotal='100' ORDER BY NumFact DESC ; ";

            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQuery);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }
        /// <summary>
        /// No Paye filter here, so paid and unpaid invoices of the chosen year both appear; this is
        /// also the listing used on Load and by default.
        /// </summary>
        private void FnQueryDefaultListingFactures()
        {
            _TYPE_LISTING = _LISTING_ALL_FACTURES;

            string strQuery = "SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC * (100-FACTURE.Reduction)/100 * (100-FACTURE.PCReducFastAccepted)/100 as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' " +
                                " AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + "' AND FACTURE.PCSurTotal<>'100' UNION" +
                                " SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture  as NumFact, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, FACTURE.MontantTVAC   as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE " +
                                " WHERE " +
                                " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' " +
                                " AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + 
                                "'  AND FACTURE.PCSurTotal='100' ORDER BY NumFact DESC ; ";
            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQuery);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }

        /// <summary>
        /// Shows the full listing for the current year as soon as the form loads.
        /// </summary>
        private void FrmListingFacture_Load(object sender, EventArgs e)
        {
            FnQueryDefaultListingFactures();

        }
        void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e) {
            // RowIndex is -1 for a header click, so header clicks do nothing.
            if (e.RowIndex >= 0)
            {
                // These cells are read before any branch, so a row is only usable if the hidden ID
                // columns are present.
                string strIdFacture = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                string strIdClient = DGVListObj.Rows[e.RowIndex].Cells[1].Value.ToString();
                string strIdDevis = DGVListObj.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Cell 4 is NumeroDevis; its first letter chooses which detail dialog opens, and
                // an empty value opens nothing.
                string strClotureFacture = DGVListObj.Rows[e.RowIndex].Cells[4].Value.ToString();
                // The preview column wins over the other branches, whatever the row's quote
                // number.
                if (e.ColumnIndex == indexFactureApercu)
                {
                    // Builds a document for the invoice, converts it to PDF by swapping "docx" for
                    // "pdf" everywhere in the path, then opens the result.
                    string docxfilepath = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(strIdFacture), false, false, false, true);
                    string txtfilepath = ConvertToPDF.Convert(docxfilepath, docxfilepath.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);
                    OuvertureMgr.FnOuvrir(txtfilepath);

                }
                else if (strClotureFacture.Length>0 && strClotureFacture.Substring(0, 1) == "D")
                {
                    // Quote numbers starting with "D" open the quote-based invoice dialog;
                    // ShowDialog blocks until it closes, and Activated then refreshes the grid.
                    FrmFicheFacture frmListingFacture = new FrmFicheFacture(strIdClient, strIdDevis, strIdFacture, true);
                    frmListingFacture.ShowDialog();
                }
                else if (strClotureFacture.Length > 0)
                {
                    // Any other non-empty quote number opens the invoice dialog built without a
                    // quote, with the same IDs and flag.
                    FrmFicheFactureWithoutDevis frmListingFacture = new FrmFicheFactureWithoutDevis(strIdClient, strIdDevis, strIdFacture,true);
                    frmListingFacture.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds one query instead of the UNION pair: a CASE picks the raw or reduced amount per
        /// row, using the same PCSurTotal rule as the fixed listings.
        /// </summary>
        private void FnSearchQuery()
        {
            string strQueryConstruct = "SELECT FACTURE.ID as IdFacture, CLIENT.ID as IdClient, DEVIS.ID as IdDevis, FACTURE.NumeroFacture , DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom,FACTURE.Paye, FACTURE.DateFacturation, FACTURE.DateEcheance, CASE WHEN FACTURE.PCSurTotal='100' THEN FACTURE.MontantTVAC ELSE FACTURE.MontantTVAC * (100-FACTURE.Reduction)/100 * (100-FACTURE.PCReducFastAccepted)/100 END as MTVAC, TYPE_FACTURE.Type FROM FACTURE, DEVIS, CLIENT , TYPE_FACTURE  ";

            // Visits the boxes in the order they were added to TLPData, so filters appear as
            // invoice number, client name, quote number.
            foreach (Control c in TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    // The base SELECT contains neither WHERE nor LIKE, so these text checks tell
                    // whether a filter has already been added.
                    if (!strQueryConstruct.Contains("WHERE"))
                    {
                        strQueryConstruct += " WHERE ";
                    }

                    if (strQueryConstruct.Contains("LIKE"))
                    {
                        strQueryConstruct += " AND ";
                    }

                    // Example: "12" in Numéro Facture and "dup" in Nom Client give " WHERE
                    // FACTURE.NumeroFacture LIKE '%12%' AND CLIENT.Nom LIKE '%dup%' ".
                    strQueryConstruct += " " + LBLData[((myTextBox)c).ID].DBColumnName + " LIKE '%" + TransformToSQLCompatible.RemoveWrongChar(c.Text) + "%' ";
                }
            }
            // With no box filled, WHERE opens here instead, so the join and year conditions always
            // follow the right keyword.
            if( !strQueryConstruct.Contains("WHERE"))
            {
                strQueryConstruct += " WHERE ";
            }
            else
            {
                strQueryConstruct += " AND ";
            }

                // The join conditions come after the LIKE filters and, together with the same
                // one-year range as the fixed listings, restrict rows to active invoices.
                strQueryConstruct += " DEVIS.ID = FACTURE.IDDevis AND DEVIS.IDClient=CLIENT.ID AND FACTURE.Active='1' AND FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                                " AND FACTURE.DateFacturation >='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' " +
                                " AND FACTURE.DateFacturation <'" + (dtpYear.Value.AddYears(1)).ToString("yyyy-MM-dd") + "'  ORDER BY FACTURE.NumeroFacture DESC ; ";
            // Unlike the fixed listings, this does not set _TYPE_LISTING, so the search only
            // persists while a box has text.
            String xmlResult = SQLQuery.FnExecSelectQueryXML(strQueryConstruct);
            xmlResult = xmlResult.Replace("null", "");
            xmlResult = xmlResult.Replace("0000-00-00", "");
            FnFillDataGridView(xmlResult);
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            FnSearchQuery();
        }

        private void toolStripButton2_Click(object sender, EventArgs e) // EXPORT TO EXCEl
        {
            string strLabelPath1 = Application.StartupPath;
            // hh is the 12-hour clock, so 14:05 and 02:05 on the same day give the same
            // "..._02-05_Listing_Client" name.
            string strLabelPath2 = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Client";
            // The grid is flattened at click time, so the export matches the current listing or
            // search result.
            string strLabelPath3 = FnGenerateListingList();
            bool Email = false;
            bool Print = true;
            // Created only for the work its constructor does; this button and toolStripButton3
            // differ only in the Email and Print flags they pass.
            TransformToExcel exc = new TransformToExcel(strLabelPath1, strLabelPath2, strLabelPath3, Email, Print, 2, true);
        }

        /// <summary>
        /// Returns "" for an empty grid. Otherwise each row begins with a line break, and the first
        /// row is preceded by a header line and a dash line of equal length. Each visible cell is
        /// padded to 15 characters and followed by " : ".
        /// </summary>
        private string FnGenerateListingList()
{
    String strResult = string.Empty;
    String strfinlinesHDR = string.Empty;

    Label headerCtrl = new Label();
    headerCtrl.Text = "listing Client";
    // The row loop does no layout work of its own; the column list and the padding come from the
    // grid.
    for (int i = 0; i < DGVListObj.Rows.Count; i++)
        { // pour toutes les lignes du tableau de données

            strResult += "\r\n";


            // The i == 0 term in the loop condition builds the header only while the first row is
            // processed.
            for (int j = 1; i == 0 && j < DGVListObj.Columns.Count; j++)
            { // pour toutes les colonnes du tableau de données
                if (DGVListObj.Columns[j].Visible)
            {
                // Colons are replaced by spaces so they can't be confused with the " : "
                // separator; "Nom" becomes "Nom" followed by 12 spaces and " : ".
                strfinlinesHDR += DGVListObj.Columns[j].HeaderText.Replace(":", " ").PadRight(15) + " : ";
            }
            }
            if (i == 0)
            {
                strResult += "\r\n";

                strResult += strfinlinesHDR + "\r\n";
                // PadRight with '-' on "-" yields a dash line as long as the header line.
                strResult += "-".PadRight(strfinlinesHDR.Length, '-') + "\r\n";

            }

            // Hidden ID columns are skipped, and the preview button column is included because it
            // is visible.
            for (int j = 1; j < DGVListObj.Columns.Count; j++)
            { // pour toutes les colonnes du tableau de données
                if (DGVListObj.Columns[j].Visible)
                {
                    // Convert.ToString turns a null cell value, such as an unset button cell, into
                    // "".
                    strResult += Convert.ToString(DGVListObj.Rows[i].Cells[j].Value).Replace(":", " ").PadRight(15) + " : ";
                }
            }

    }

    return strResult;
}

private void toolStripButton1_Click(object sender, EventArgs e)
{
}

/// <summary>
/// Same text export as toolStripButton2_Click, sent with Email on and Print off.
/// </summary>
private void toolStripButton3_Click(object sender, EventArgs e) // EXPORT TO EXCEl ET ENVOI
{
    string strLabelPath1 = Application.StartupPath;
    string strLabelPath2 = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Client";
    string strLabelPath3 = FnGenerateListingList();
    bool Email = true;
    bool Print = false;
    TransformToExcel exc = new TransformToExcel(strLabelPath1, strLabelPath2, strLabelPath3, Email, Print, 2, true);
}

/// <summary>
/// Each menu item runs its listing, which also records the choice in _TYPE_LISTING for later
/// refreshes.
/// </summary>
private void facturesToolStripMenuItem_Click(object sender, EventArgs e)
{
    FnQueryDefaultListingFactures();
}

private void facturesNonPayéesToolStripMenuItem_Click(object sender, EventArgs e)
{
    FnQueryNotPaidListingFactures();
}

private void facturesEnRetardToolStripMenuItem_Click(object sender, EventArgs e)
{
    FnQueryLateListingFactures();
}

    }
}
