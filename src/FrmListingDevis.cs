/*
 * A window that lists quotes joined to their clients for one chosen year and opens or previews
 * them. The constructor builds a small search panel (quote number, client name, year picker) in
 * the upper split pane. Every listing, whether a preset status filter from the Listings menu or a
 * free-text search, builds an SQL string and runs it through SQLQuery.FnExecSelectQueryXML. The
 * XML result goes to FnFillDataGridView, which binds it and rewrites codes into readable text. The
 * static _TYPE_LISTING remembers the last preset so refreshView can rerun it after a quote is
 * edited or the window is reactivated.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Diagnostics;

namespace ValvoTo
{

    public partial class FrmListingDevis : Form
    {

        #region Constructor
        public FrmListingDevis()
        {
            // Must run first: FnInitializeSearchPanel adds controls to TLPData and assigns
            // dtpYear, which need the designer-created containers to exist.
            InitializeComponent();
            // Runs once per construction, before any listing query is issued by this form.
            DevisMgr.setOldDevisRefused();
            FnInitializeSearchPanel();
            // The click handler is attached here, while the Activated refresh is attached only in
            // FrmListingDevis_Load.
            this.DGVListObj.CellClick += new DataGridViewCellEventHandler(DGVListObj_CellClick);
        }
        #endregion
        #region TextBox Management

        /// <summary>
        /// Size of the parallel label and text box arrays; only the first few slots are filled by
        /// FnInitializeSearchPanel.
        /// </summary>
        private static int MaxTxtBox = 99;

        /// <summary>
        /// Slot i of TBData pairs with slot i of LBLData; FnSearchQuery uses a text box's ID to
        /// find its label's DBColumnName.
        /// </summary>
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// Fills the two-column TLPData row by row, label then input. Rows 0 and 1 get a label plus
        /// a myTextBox whose ID equals its slot. Row 2 gets a label plus the year picker. Because
        /// row 2 holds a DateTimePicker, not a myTextBox, its label's DBColumnName is never used by
        /// FnSearchQuery.
        /// </summary>
        private void FnInitializeSearchPanel()
        {
            int c = 0;
            LBLData[c] = new myLabel();
            LBLData[c].Text = "Numéro Devis";
            LBLData[c].DBColumnName = "DEVIS.NumeroDevis";
            LBLData[c].Dock = DockStyle.Fill;
            TLPData.Controls.Add(LBLData[c]);
            // The constructor argument becomes the ID that FnSearchQuery uses to look up
            // LBLData[0].DBColumnName.
            TBData[c] = new myTextBox(c);
            TBData[c].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[c].Leave += new EventHandler(TBData_Leave);
            this.TLPData.Controls.Add(TBData[c]);
            TBData[c].Dock = DockStyle.Fill;


            c = 1;
            LBLData[c] = new myLabel();
            LBLData[c].Text = "Nom Client";
            LBLData[c].DBColumnName = "CLIENT.Nom";
            TLPData.Controls.Add(LBLData[c]);
            TBData[c] = new myTextBox(c);
            TBData[c].KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            TBData[c].Leave += new EventHandler(TBData_Leave);
            TLPData.Controls.Add(TBData[c]);
            TBData[c].Dock = DockStyle.Fill;
            LBLData[c].Dock = DockStyle.Fill;


            c = 2;
            LBLData[c] = new myLabel();
            LBLData[c].Text = "Année à afficher";
            LBLData[c].DBColumnName = "DEVIS.DateDebutValidite";
            LBLData[c].Dock = DockStyle.Fill;
            TLPData.Controls.Add(LBLData[c]);
            dtpYear = new DateTimePicker();
            dtpYear.Format = DateTimePickerFormat.Custom;
            dtpYear.CustomFormat = "yyyy";
            dtpYear.ShowUpDown = true;
            // Jan 1 of the current year is the lower bound of every query's date window. It is set
            // before ValueChanged is attached at the end of this method, so no search fires during
            // construction.
            dtpYear.Value = new DateTime(DateTime.Today.Year, 1, 1);
            // Enter in the year picker runs the same search as Enter in the text boxes.
            dtpYear.KeyPress += new KeyPressEventHandler(FrmListing_KeyPress);
            dtpYear.Dock = DockStyle.Fill;
            TLPData.Controls.Add(dtpYear);
            dtpYear.ValueChanged += new EventHandler(dtpYear_ValueChanged);
        }

        /// <summary>
        /// Changing the year reruns the free-text search, not the last preset listing.
        /// </summary>
        private void dtpYear_ValueChanged(object sender, EventArgs e)
        {
            FnSearchQuery();
        }

        /// <summary>
        /// Strips characters via RemoveWrongChar when focus leaves. FnSearchQuery applies the same
        /// cleanup again, so search does not depend on this having run.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)(sender)).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)(sender)).Text);
        }
        #endregion

        /// <summary>
        /// Only Enter triggers a search; other keys pass through unchanged.
        /// </summary>
        private void FrmListing_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                FnSearchQuery();
            }
        }


        /// <summary>
        /// Hooked in FrmListingDevis_Load, so it re-queries every time the window regains focus
        /// after loading.
        /// </summary>
        private void FrmListingDevis_Activated(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// If any search text box holds text, the free-text search wins. Otherwise the preset
        /// recorded in _TYPE_LISTING reruns with the current year. The type is matched by its exact
        /// runtime name.
        /// </summary>
        private void refreshView()
        {
            foreach (Control c in this.TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    FnSearchQuery();
                    return;
                }
            }
            //set default queries :
            if (_TYPE_LISTING == _LISTING_ALL_DEVIS)
            {
                FnQueryDefaultListingAllDevis();
            }
            else if (_TYPE_LISTING == _LISTING_DEVIS_TERMINES)
            {
                FnQueryDefaultListingAcceptedFinishedDevis();
            }
            else if (_TYPE_LISTING == _LISTING_DEVIS_NOT_ACCEPTED)
            {
                FnQueryDefaultListingRefusedDevis();
            }
            else if (_TYPE_LISTING == _LISTING_DEVIS_EN_COURS)
            {
                FnQueryDefaultListingEnCoursDevis();
            }
            else if (_TYPE_LISTING == _LISTING_DEVIS_EN_COURS_OR_ACCEPTED)
            {
                FnQueryDefaultListingEnCoursOrPretNotRefusedOrAcceptedDevis();
            }
            else if (_TYPE_LISTING == _LISTING_DEVIS_ACCEPTED)
            {
                FnQueryDefaultListingAcceptedDevis();
            }
        }


        /// <summary>
        /// Values for _TYPE_LISTING; each FnQueryDefault method stores its own value so refreshView
        /// can repeat it.
        /// </summary>
        private static int _LISTING_ALL_DEVIS = 0;
        private static int _LISTING_DEVIS_ACCEPTED = 1;
        private static int _LISTING_DEVIS_NOT_ACCEPTED = 2;
        private static int _LISTING_DEVIS_EN_COURS = 3;
        private static int _LISTING_DEVIS_TERMINES = 4;
        private static int _LISTING_DEVIS_EN_COURS_OR_ACCEPTED = 5;

        /// <summary>
        /// EtatDevis codes as stored in DEVIS. They are compared as quoted strings in SQL and as
        /// ToString() text in FnFillDataGridView.
        /// </summary>
        private static int _DEVIS_ENCOURS_DB_VALUE = 0;
        private static int _DEVIS_PRET_DB_VALUE = 1;
        private static int _DEVIS_TRAVAUX_TERMINES_DB_VALUE = 2;
        private static int _DEVIS_PRET_ET_REFUSE_DB_VALUE = 3;
        private static int _DEVIS_ETAT_ACCEPTE_DB_VALUE = 4;

        /// <summary>
        /// Static, so the choice is shared by all instances and outlives a closed window. Load
        /// immediately switches it to _LISTING_DEVIS_EN_COURS_OR_ACCEPTED.
        /// </summary>
        private static int _TYPE_LISTING = _LISTING_DEVIS_EN_COURS;

        /// <summary>
        /// Lists active quotes whose EtatDevis is _DEVIS_ENCOURS_DB_VALUE. Every preset uses the
        /// same column order, which FnFillDataGridView relies on through fixed indexes.
        /// </summary>
        private void FnQueryDefaultListingEnCoursDevis()
        {
            _TYPE_LISTING = _LISTING_DEVIS_EN_COURS;
            // The date window is [Y-01-01, (Y+1)-01-01) for the picker's year Y. The pattern
            // 'D%__' needs a leading D and at least two more characters, so D12 matches while D1
            // does not.
            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='0' AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
            " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                    " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            // Removes every occurrence of these substrings from the raw XML, so null markers and
            // zero dates arrive as empty cells.
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }

        /// <summary>
        /// Combines three states (in creation, ready, ready-and-accepted) with OR inside
        /// parentheses, so the AND conditions after it apply to all three.
        /// </summary>
        private void FnQueryDefaultListingEnCoursOrPretNotRefusedOrAcceptedDevis()
        {
            _TYPE_LISTING = _LISTING_DEVIS_EN_COURS_OR_ACCEPTED;
            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND " +
                     " (   DEVIS.EtatDevis='" + _DEVIS_ENCOURS_DB_VALUE + "' OR DEVIS.EtatDevis='" + _DEVIS_PRET_DB_VALUE + "'   OR DEVIS.EtatDevis='" + _DEVIS_ETAT_ACCEPTE_DB_VALUE + "' ) " +
                        " AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                   " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                    " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }

        /// <summary>
        /// Refused quotes must have both EtatDevis equal to _DEVIS_PRET_ET_REFUSE_DB_VALUE and
        /// Accepte='0'.
        /// </summary>
        private void FnQueryDefaultListingRefusedDevis()
        {
            _TYPE_LISTING = _LISTING_DEVIS_NOT_ACCEPTED;

            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='" + _DEVIS_PRET_ET_REFUSE_DB_VALUE + "' AND DEVIS.Accepte='0' " +
                       " AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                 " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                    " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }

        /// <summary>
        /// Filters on EtatDevis only, unlike FnQueryDefaultListingAcceptedDevis, which filters on
        /// the Accepte flag.
        /// </summary>
        private void FnQueryDefaultListingAcceptedFinishedDevis()
        {
            _TYPE_LISTING = _LISTING_DEVIS_TERMINES;


            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.EtatDevis='" + _DEVIS_TRAVAUX_TERMINES_DB_VALUE + "' " +
                                           " AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                                " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                      " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }

        /// <summary>
        /// Selects by Accepte='1' regardless of EtatDevis, so it can overlap other presets.
        /// </summary>
        private void FnQueryDefaultListingAcceptedDevis()
        {
            _TYPE_LISTING = _LISTING_DEVIS_ACCEPTED;

            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1'  " +
                  " AND DEVIS.Accepte='1' AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                                " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                      " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }
        private void TSBPrintListing_Click(object sender, EventArgs e)
        {
        }

        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Last XML handed to FnFillDataGridView.
        /// </summary>
        private string currentXML = "";

        /// <summary>
        /// Rebinds the grid from scratch and rewrites display values. The fixed indexes follow the
        /// SELECT order: 0 IdDevis, 1 IdClient, 2 NumeroDevis, 3 Nom, 4 Prenom, 5
        /// DateDebutValidite, 6 DateFinValidite, 7 MTVAC, 8 Accepte, 9 EtatDevis. The preview
        /// button column is appended after them.
        /// </summary>
        private void FnFillDataGridView(string strListingXML)
        {
            currentXML = strListingXML;
            // Clearing DataSource and Columns drops the previous button column, so a rebind does
            // not stack a second one.
            DGVListObj.DataSource = null;
            DGVListObj.Columns.Clear();
            DGVListObj.Refresh();
            int colIndexAccepte = 8;
            int colIndexDebutValid = 5;
            int colIndexFinValid = 6;
            int colIndexMontant = 7;
            // Reset on every fill and re-found from translated headers below. It also acts as the
            // column index that DGVListObj_CellClick treats as a preview click.
            indexFactureApercu = 0;
            int colIndexEtatDevis = 0;
            strListingXML = strListingXML.Replace("null", "");
            strListingXML = strListingXML.Replace("0000-00-00", "");
            XmlReader xmlSR = XmlReader.Create(new StringReader(strListingXML));
            DataSet dsFromXml = new DataSet();

            dsFromXml.ReadXml(xmlSR);
            // When the XML yields no table, the grid stays empty with no columns and no button.
            if (dsFromXml.Tables.Count > 0)
            {
                DGVListObj.DataSource = dsFromXml.Tables[0];
                // The two ID columns are hidden but still read by DGVListObj_CellClick from cells
                // 0 and 1.
                DGVListObj.Columns[0].Visible = false;
                DGVListObj.Columns[1].Visible = false;
                DataGridViewButtonColumn buttonColumn = new DataGridViewButtonColumn();
                DGVListObj.Columns.Add(buttonColumn);
                buttonColumn.HeaderText = "Aperçu";
                buttonColumn.Text = "Aperçu";

                buttonColumn.Name = "btn";
                buttonColumn.UseColumnTextForButtonValue = true;

                //select the required columns:
                for (int i = 1; i < DGVListObj.ColumnCount; i++)
                {
                    // The state column is located by its raw DB header containing etat, checked
                    // before translation replaces the header.
                    if (DGVListObj.Columns[i].HeaderText.ToLower().Contains("etat"))
                    {
                        colIndexEtatDevis = i;
                    }
                    DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObj.Columns[i].HeaderText);
                    // Keeps the last column whose translated header contains aperçu.
                    if (DGVListObj.Columns[i].HeaderText.ToLower().Contains("aperçu"))
                    {
                        indexFactureApercu = i;
                    }
                }

                for (int i = 0; i < DGVListObj.Rows.Count; i++)
                {
                    // Amount is formatted and suffixed with €.
                    DGVListObj.Rows[i].Cells[colIndexMontant].Value = FormatMgr.FnFormatNumber(DGVListObj.Rows[i].Cells[colIndexMontant]) + "€";
                    // Dates are converted only when non-empty, so cells emptied by the 0000-00-00
                    // removal stay blank.
                    if (DGVListObj.Rows[i].Cells[colIndexFinValid].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[colIndexFinValid].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[colIndexFinValid].Value.ToString());
                    }
                    if (DGVListObj.Rows[i].Cells[colIndexDebutValid].Value.ToString() != "")
                    {
                        DGVListObj.Rows[i].Cells[colIndexDebutValid].Value = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObj.Rows[i].Cells[colIndexDebutValid].Value.ToString());
                    }
                    // Any Accepte value other than 1, including an empty one, shows NON.
                    if (DGVListObj.Rows[i].Cells[colIndexAccepte].Value.ToString() == "1")
                    {
                        DGVListObj.Rows[i].Cells[colIndexAccepte].Value = "OUI";
                    }
                    else
                    {
                        DGVListObj.Rows[i].Cells[colIndexAccepte].Value = "NON";
                    }
                    if (DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value.ToString() == (_DEVIS_PRET_DB_VALUE).ToString())
                    {
                        DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value = "PRÊT";
                    }
                    else if (DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value.ToString() == (_DEVIS_TRAVAUX_TERMINES_DB_VALUE).ToString())
                    {
                        DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value = "TRAVAUX TERMINÉS";
                    }
                    else if (DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value.ToString() == (_DEVIS_ETAT_ACCEPTE_DB_VALUE).ToString())
                    {
                        DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value = "PRÊT ET ACCEPTÈ";
                    }
                    else if (DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value.ToString() == (_DEVIS_PRET_ET_REFUSE_DB_VALUE).ToString())
                    {
                        DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value = "REFUSÉ";
                    }
                    else // _DEVIS_ENCOURS_DB_VALUE
                    {
                        DGVListObj.Rows[i].Cells[colIndexEtatDevis].Value = "EN COURS DE CRÉATION";
                    }
                }

            }
        }


        private void FnQueryDefaultListingAllDevis()
        {
            _TYPE_LISTING = _LISTING_ALL_DEVIS;

            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT WHERE DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1'  " +
                    " AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                            " AND  DEVIS.NumeroDevis LIKE 'D%__' " +
                    " ORDER BY DEVIS.NumeroDevis DESC ;";
            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);
        }


        /// <summary>
        /// Shows the in-progress-or-accepted preset first. Activated is hooked only afterwards, so
        /// the initial activation does not run a second query before this one.
        /// </summary>
        private void FrmListingDevis_Load(object sender, EventArgs e)
        {
            FnQueryDefaultListingEnCoursOrPretNotRefusedOrAcceptedDevis();
            this.Activated += new EventHandler(FrmListingDevis_Activated);
        }

        private int indexFactureApercu;

        /// <summary>
        /// Negative RowIndex is the header row and is ignored.
        /// </summary>
        private void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string strIdDevis = DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                string strIdClient = DGVListObj.Rows[e.RowIndex].Cells[1].Value.ToString();
                if (e.ColumnIndex == indexFactureApercu)
                {
                    // A click in the preview column builds a document, converts it to PDF next to
                    // it, and opens the PDF without opening the quote form.
                    string arg_path = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(strIdDevis), false, false, false, true);
                    // The PDF path replaces every docx in the path, for example C:\out\q.docx
                    // becomes C:\out\q.pdf.
                    string fileName = ConvertToPDF.Convert(arg_path, arg_path.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);
                    OuvertureMgr.FnOuvrir(fileName);
                    return;
                }
                // Any other cell opens the quote modally. refreshView runs after it closes so
                // changes appear in the list.
                FrmFicheDevis objFrm = new FrmFicheDevis(strIdClient, strIdDevis);
                objFrm.ShowDialog();
                this.refreshView();
            }
        }
        /// <summary>
        /// Builds the WHERE clause piece by piece. The first filled box adds WHERE. Later boxes add
        /// AND because the query then already contains LIKE. The join, active flag, year window and
        /// number pattern follow, after WHERE or AND. With only Nom Client set to Dup, the query
        /// becomes: FROM DEVIS, CLIENT WHERE CLIENT.Nom LIKE '%Dup%' AND DEVIS.IDClient=CLIENT.ID
        /// and so on.
        /// </summary>
        private void FnSearchQuery()
        {
            string strQuery = "SELECT DEVIS.ID as IdDevis, DEVIS.IDClient as IdClient, DEVIS.NumeroDevis, CLIENT.Nom, CLIENT.Prenom, DEVIS.DateDebutValidite, DEVIS.DateFinValidite, " + _SQL_CALCUL_MTVAC + ", DEVIS.Accepte, DEVIS.EtatDevis FROM DEVIS, CLIENT  ";
            foreach (Control obj in this.TLPData.Controls)
            {
                if (obj.GetType().Name == "myTextBox" && obj.Text != "")
                {
                    if (!strQuery.Contains("WHERE"))
                    {
                        strQuery += " WHERE ";
                    }
                    // The base SELECT and _SQL_CALCUL_MTVAC contain no LIKE, so only an earlier
                    // filter can trigger this AND.
                    if (strQuery.Contains("LIKE"))
                    {
                        strQuery = strQuery + " AND ";
                    }
                    // Each filter is a substring match on the label's DB column for that box's ID.
                    strQuery = strQuery + " " + LBLData[((myTextBox)(obj)).ID].DBColumnName + " LIKE '%" + TransformToSQLCompatible.RemoveWrongChar(obj.Text) + "%' ";
                }
            }
            // With no text filters, WHERE is added here; otherwise AND joins the fixed conditions
            // to the filters.
            if (!strQuery.Contains("WHERE"))
            {
                strQuery += " WHERE ";
            }
            else
            {
                strQuery += " AND ";
            }
            strQuery = strQuery + " DEVIS.IDClient=CLIENT.ID AND DEVIS.Active='1' AND DEVIS.DateDebutValidite>='" + dtpYear.Value.ToString("yyyy-MM-dd") + "' AND DEVIS.DateDebutValidite < '" + dtpYear.Value.AddYears(1).ToString("yyyy-MM-dd") + "' " +
                                 " AND  DEVIS.NumeroDevis LIKE 'D%__'  " +
                                 "  ORDER BY DEVIS.NumeroDevis DESC; ";

            string strResultQuery = SQLQuery.FnExecSelectQueryXML(strQuery);
            strResultQuery = strResultQuery.Replace("null", "");
            strResultQuery = strResultQuery.Replace("0000-00-00", "");
            FnFillDataGridView(strResultQuery);

        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            FnSearchQuery();
        }

        /// <summary>
        /// Exports the text built by FnGenerateListingList. The work happens inside the
        /// TransformToExcel constructor, and the instance is not kept. hh in the file name is the
        /// 12-hour clock.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            string strCurrentDir = Application.StartupPath;
            string strFileNameByDefault = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Client";
            string strData = FnGenerateListingList();
            bool isExcelWorkBookCreated = false;
            bool isAsAdded = true;
            bool isFormatDetected = true;
            TransformToExcel transformToExcelObj = new TransformToExcel(strCurrentDir, strFileNameByDefault, strData, isExcelWorkBookCreated, isAsAdded, 2, isFormatDetected);
        }


        /// <summary>
        /// Produces a fixed-width text table of the visible columns from index 1 on. On the first
        /// row it also emits a header line and a dash rule of the same length. Each cell is padded
        /// to 15 characters and followed by a colon separator, and colons inside values become
        /// spaces so they cannot be mistaken for separators. An empty grid yields an empty string.
        /// </summary>
        private string FnGenerateListingList()
        {
            string strData = string.Empty;
            string strDBName = string.Empty;

            Label tempLabelForDBName = new Label();
            tempLabelForDBName.Text = "listing Client";
            for (int i = 0; i < DGVListObj.Rows.Count; i++)
            {
                strData += "\r\n";
                // The i == 0 guard makes this header loop run only for the first row.
                for (int j = 1; i == 0 && j < this.DGVListObj.Columns.Count; j++)
                {
                    if (this.DGVListObj.Columns[j].Visible)
                    {
                        strDBName += (this.DGVListObj.Columns[j].HeaderText.Replace(":", " ")).PadRight(15) + " : ";
                    }
                }
                if (i == 0)
                {
                    strData += "\r\n";
                    strData += strDBName + "\r\n";
                    strData += "-".PadRight(strDBName.Length, '-') + "\r\n";
                }
                for (int j = 1; j < this.DGVListObj.Columns.Count; j++)
                {
                    if (this.DGVListObj.Columns[j].Visible)
                    {
                        strData += Convert.ToString(this.DGVListObj.Rows[i].Cells[j].Value).Replace(":", " ").PadRight(15) + " : ";
                    }
                }
            }

            return strData;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same export as toolStripButton2_Click, but with isExcelWorkBookCreated true and
        /// isAsAdded false.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            string strCurrentDir = Application.StartupPath;
            string strFileNameByDefault = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Listing_Client";
            string strData = FnGenerateListingList();
            bool isExcelWorkBookCreated = true;
            bool isAsAdded = false;
            bool isFormatDetected = true;
            TransformToExcel transformToExcelObj = new TransformToExcel(strCurrentDir, strFileNameByDefault, strData, isExcelWorkBookCreated, isAsAdded, 2, isFormatDetected);

        }

        /// <summary>
        /// Each Listings menu item runs one preset, which also records itself in _TYPE_LISTING.
        /// </summary>
        private void tousToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingAllDevis();
        }

        private void devisEnCoursToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingEnCoursOrPretNotRefusedOrAcceptedDevis();
        }

        private void devisAcceptésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingAcceptedDevis();
        }

        private void devisNonAcceptésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingRefusedDevis();
        }

        private void devisEnCoursDeCréationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingEnCoursDevis();
        }

        private void devisTerminésToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FnQueryDefaultListingAcceptedFinishedDevis();
        }

        /// <summary>
        /// Net amount after two percentage reductions. The second reduction applies only when
        /// isReducFastAcceptedValid is 1. For example, 1000 with 10 and 5 gives 1000*90/100 = 900,
        /// then 900*95/100 = 855. With the flag at 0 the second factor is 100/100, giving 900.
        /// </summary>
        private static string _SQL_CALCUL_MTVAC = @" MontantTVAC*(100-NumPCReducGlobale)/100 * (100- (isReducFastAcceptedValid * PCReducFastAccepted)  )/100 as MTVAC ";
    }
}
