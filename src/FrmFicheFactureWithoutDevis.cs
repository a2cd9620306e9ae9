/*
 * Runs the invoice screen for work that has no quote beforehand. It creates an auto-accepted DEVIS
 * row with its own number to hold the postes and prestations. It then creates a FACTURE row whose
 * line tables are copied from those prestations. The constructor fills the VAT and paid combos.
 * Load looks up any missing client and quote IDs from the invoice, fills the client and site
 * combos, and FnLoadFicheFacture copies the stored quote and invoice strings into the controls and
 * rebuilds the poste grids. Every caller saves the DEVIS before the FACTURE, because the invoice
 * insert needs DBIDDevis. DBIDClient, DBIDDevis and DBIDFacture are shared state where an empty
 * string means the row does not exist yet. A year-3000 date marks an unset send or payment date.
 * Printing and mailing lock the invoice, and later saves of a locked invoice leave its lines
 * untouched.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Office.Interop.Word;
using Application = System.Windows.Forms.Application;


namespace ValvoTo
{
    public partial class FrmFicheFactureWithoutDevis : Form
    {
        // Section des variables
        // Valeur date dont nous ne voulons pas si la donnée date string colle avec
        private string defaultDateValue = "3000-01-01";

        // Valeur de date dont nous ne voulons pas
        private DateTime defaultDateValueDate = new DateTime(3000, 1, 1);

        /// <summary>
        /// Capacity of every per-poste control array below. FnLoadPostes indexes them by poste
        /// position, so at most 99 postes can be shown.
        /// </summary>
        private static Int32 MaxTxtBox = 99;

        // On défini les variables des indices de paramètres de clients

        private static int indexID = 0;
        /// <summary>
        /// Positions of client fields. They are static, so every open instance of this form shares
        /// them.
        /// </summary>
        private static int indexIDClient = 1;
        private static int indexTitre = 2;
        private static int indexNom = 3;
        private static int indexPrenom = 4;
        private static int indexNomSoc = 5;
        private static int indexTypeSoc = 6;
        private static int indexTelephone = 7;
        private static int indexGSM = 8;
        private static int indexEmail = 9;
        private static int indexAdrFactRue = 10;
        private static int indexAdrFactNo = 11;
        private static int indexAdrFactCP = 12;
        private static int indexAdrFactLoc = 13;
        private static int indexTVA = 14;
        private static int indexActive = 15;


        // Listing des textboxes à afficher en automatique
        private string DBIDClient = "";

        // ID du devis actif
        private string DBIDDevis = "";
        /// <summary>
        /// ID of the selected ADRESSE_CHANTIER row. FnLoadChantier and
        /// CBChantier_SelectedIndexChanged set it, and the blank entry turns it into "0".
        /// FnSaveDevis writes it to IDAddresseChantier.
        /// </summary>
        private string DBIDChantier = "";
        /// <summary>
        /// Quote number. FnLoadFicheFacture reads it from the quote, or FnSaveDevis draws it from
        /// RefMgr when it creates the quote. Every quote update writes it back.
        /// </summary>
        private string ZDevisNr = "";

        /// <summary>
        /// Column positions in DGVListObjHistoricFactures. refreshFactureHistoricView reassigns
        /// most of them to match its SELECT list. Being static, they are shared by every instance
        /// of this form.
        /// </summary>
        private static int indexDevisHistAccepte = 6;
        /// <summary>
        /// Stays at 0 until refreshFactureHistoricView sets it to the due-date column, 3.
        /// </summary>
        private static int indexDevisHistDateEcheance;
        private static int indexDevisHistDateDebut = 3;
        private static int indexDevisHistMontant = 4;
        private static int indexDevisHistDetails = 5;
        private static int indexFactureDate = 4;

        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];

        /// <summary>
        /// Grid column positions that FnReFillDGVforPosteOption finds from the header text. Each
        /// refill overwrites them, so they describe the last grid filled. All poste grids come from
        /// the same query, so they share that layout.
        /// </summary>
        private int indexMoveUp = 0;
        private int indexMoveDown = 0;
        private int indexPrestationOrdre = 0;
        private int indexIDPoste = 0;

        /// <summary>
        /// Per-poste controls built by FnLoadPostes. Slot i holds the controls of the i-th poste in
        /// PosteOptionOrdre order. The lock and unlock methods walk BTRemovePoste and
        /// BTAddPrestPoste until the first null slot.
        /// </summary>
        private myTextBox[] TBPoste = new myTextBox[MaxTxtBox];
        private DataGridView[] DGVPoste = new DataGridView[MaxTxtBox];
        private DataGridView[] DGVPoste_MO = new DataGridView[MaxTxtBox];
        private myTextBox[] TBMontantTotalHTVAPoste = new myTextBox[MaxTxtBox];
        private myButton[] BTRemovePoste = new myButton[MaxTxtBox];
        private myButton[] BTAddPrestPoste = new myButton[MaxTxtBox];
        private myButton[] BTModifPosteDescription = new myButton[MaxTxtBox];
        /// <summary>
        /// Default positions of the poste grid columns. Each refill overwrites indexLib,
        /// indexPCTVA, indexLibVisibleDevis and indexPrixVisibleDevis from the header text.
        /// indexPrixVente stays 5, which is the Prix column of the query (0 ID, 1 Catégorie, 2
        /// Libelle, 3 Nbr, 4 unit, 5 Prix, 6 Reduc, 7 HTVA, 8 pcTVA).
        /// </summary>
        private int indexType = 1;
        private int indexLib = 2;
        private int indexNbr = 3;
        private int indexTypeUnit = 4;
        private int indexPrixVente = 5;
        private int indexReduc = 6;
        private int indexMHTVA = 7;
        private int indexMTVA = 8;
        private int indexTVA21 = 9;
        private int indexTVA6 = 10;
        private int indexPCTVA = 11;
        private int indexMTVAC = 12;
        private int indexLibVisibleDevis = 13;
        private int indexPrixVisibleDevis = 14;
        /// <summary>
        /// Found by header search on refill. With headers unchanged by translation, Supprimer lands
        /// at 13 and Modifier at 14, right after the 13 query columns.
        /// </summary>
        private int indexColCateg = 0;
        private int indexColDelete = 0;
        private int indexColModify = 0;
        /// <summary>
        /// Quote totals. HTVA is read from DevisMgr when the view is refreshed or the fiche loaded;
        /// TVAC comes from the quote string or DevisMgr. The invoice update in FnSaveFacture writes
        /// these two into the invoice's MontantHTVA and MontantTVAC.
        /// </summary>
        private decimal MontantDevisTVAC = 0;
        /// <summary>
        /// Invoice total including VAT after the global reduction, as returned by FactureMgr. It is
        /// displayed in TBMontantTVACAPayer.
        /// </summary>
        private decimal MontantFactureTVACWithReduc = 0;

        /// <summary>
        /// Option counterparts of the poste arrays. DGVPrestation_CellClick recognises a grid named
        /// DGVOption and maps it to the DEVIS_OPTION tables.
        /// </summary>
        private myTextBox[] TBOption = new myTextBox[MaxTxtBox];
        private DataGridView[] DGVOption = new DataGridView[MaxTxtBox];
        private myTextBox[] TBMontantTotalHTVAOption = new myTextBox[MaxTxtBox];
        private myButton[] BTRemoveOption = new myButton[MaxTxtBox];
        private myButton[] BTAddPrestOption = new myButton[MaxTxtBox];
        private myButton[] BTModifOptionDescription = new myButton[MaxTxtBox];

        /// <summary>
        /// Quote total excluding VAT. FnRecalculateMontant displays it reduced by the global
        /// percentage, and FnSaveDevis derives the 30 % advance amount from it.
        /// </summary>
        private decimal MontantDevisHTVA = 0;

        /// <summary>
        /// Empty until FnSaveFacture inserts the FACTURE row and stores its new ID here. Every
        /// invoice-level query and lock check keys on this value.
        /// </summary>
        private string DBIDFacture = "";
        /// <summary>
        /// Invoice totals read in FnLoadFicheFacture and refreshed from FactureMgr on each update
        /// save. The insert writes them as they stand, which is 0 for a brand new invoice.
        /// </summary>
        private decimal MontantFactureTVAC = 0;
        private decimal MontantFactureHTVA = 0;

        /// <summary>
        /// Becomes false only when the constructor is asked for a hidden form.
        /// </summary>
        private bool showWindow = true;
        private static int indexDevisHistDateFacture = 3;
        /// <summary>
        /// Position of the Détails button column, which is appended after the eight history query
        /// columns 0 to 7.
        /// </summary>
        private static int indexFactureHistDetails = 8;
        private static int indexDevisHistPaye = 7;

        /// <summary>
        /// Up and down button columns of the most recently filled poste grid. Each refill replaces
        /// them with new column objects.
        /// </summary>
        internal System.Windows.Forms.DataGridViewButtonColumn BTColUp;
        internal System.Windows.Forms.DataGridViewButtonColumn BTColDown;
        private static int indexTypeMATMO = 0;
        private static int indexIDMATMO = 0;


        // Main
        public FrmFicheFactureWithoutDevis(string DBIDClient, string DBIDDevis, string DBIDFacture,
            bool showWindow)
        {
            // All controls must exist before anything below sets their values. An empty invoice ID
            // means a new invoice, so the print-coordinates box takes the configured default.
            this.InitializeComponent();

            this.DBIDClient = DBIDClient;
            this.DBIDDevis = DBIDDevis;
            this.DBIDFacture = DBIDFacture;
            if (DBIDFacture == "")
            {
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
            }
            // Year 3000 is the unset marker. The save methods compare the formatted pickers with
            // defaultDateValue and send no date when they match. The print and mail buttons
            // replace the marker on the send date with today.
            DTPEnvoi.Value = DTPDatePaiement.Value = defaultDateValueDate;

            // Ajout événement click DGV
            DGVListObjHistoricFactures.CellClick += new DataGridViewCellEventHandler(this.DGVListObjDevis_CellClick);

            // Liste des régimes de TVA
            if (settingMgr.isForSelreDex())
            {
                // The VAT list depends on the settings check, and both lists contain 21 and 6. 21
                // is made the default just below, and CBChantier_SelectedIndexChanged can later
                // switch it to 6.
                CBRegimeTVAGlobal.Items.Add("0");
                CBRegimeTVAGlobal.Items.Add("6");
                CBRegimeTVAGlobal.Items.Add("21");
            }
            else
            {
                CBRegimeTVAGlobal.Items.Add("0");
                CBRegimeTVAGlobal.Items.Add("5.5");
                CBRegimeTVAGlobal.Items.Add("6");
                CBRegimeTVAGlobal.Items.Add("10");
                CBRegimeTVAGlobal.Items.Add("20");
                CBRegimeTVAGlobal.Items.Add("21");
            }
            // Setting Text on this drop-down list selects the matching item.
            // CBRegimeTVAGlobal_SelectedIndexChanged is attached only at the end of Load, so no
            // confirmation prompt appears here.
            CBRegimeTVAGlobal.Text = "21";

            //Valeur facture payé:
            CBFactPayee.Items.Add("NON");
            // Index 0 means unpaid and 1 means paid; the save methods write SelectedIndex straight
            // into FACTURE.Paye. Selecting index 0 here already fires
            // CBFactPayee_SelectedIndexChanged, which puts the unset marker in the payment date
            // and disables that picker.
            CBFactPayee.Items.Add("OUI");
            CBFactPayee.SelectedIndex = 0;

            // Only a false argument is copied into the field and applied to Visible; the field
            // itself starts as true.
            if (showWindow == false)
            {
                Visible = this.showWindow = showWindow;
            }
        }


        // FONCTIONS
        internal void refreshDevisView()
        {
            // Rebuilds the poste area from the database. Dynamic controls are removed, every poste
            // is reloaded with its grid, then the quote totals and the invoice number header are
            // refreshed. Clearing must come first because FnLoadPostes only adds controls.
            this.ClearDevisView();
            // Affichage des postes du devis

            this.FnLoadPostes();

            // The header total is read from DevisMgr rather than summed from the grids built just
            // above.
            MontantDevisHTVA = DevisMgr.getMontantDevisHTVA(DBIDDevis);
            TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA) + "€";

            MontantDevisTVAC = DevisMgr.getMontantDevisTVAC(DBIDDevis);

            TBDevisNRDetails.Text = "FACTURE:" + TBFactureNr.Text;
        }


        /// <summary>
        /// Removes every control that FnLoadPostes added to TLPDevisPostesOptions, keeping only the
        /// four designer controls by name. Disposing a control takes it out of the collection being
        /// enumerated, which can leave some behind after one pass. The outer loop therefore repeats
        /// until exactly those four remain.
        /// </summary>
        private void ClearDevisView()
        {
            TLPDevisPostesOptions.SuspendLayout(); // TableLayoutPanel de Mono : pas de mise en page à chaque retrait (ArgumentException)
            while (TLPDevisPostesOptions.Controls.Count > 4)
            {
                foreach (Control c in TLPDevisPostesOptions.Controls)
                {
                    if (!(c.Name == "BTAddOpt" || c.Name == "BTAddPost" || c.Name == "TBTotalDevisHTVA" || c.Name == "TBDevisNRDetails"))
                    {
                        c.Dispose();
                    }
                }
            };
            TLPDevisPostesOptions.ResumeLayout();
        }

        /// <summary>
        /// Fills one poste grid with the labour, material and one-off prestation lines of the given
        /// poste and returns their total excluding VAT. Columns are cleared and the DataSource
        /// reset first, so the button columns added below are not duplicated on refill. When the
        /// query yields no table, the grid is left without columns and 0 is returned.
        /// </summary>
        private decimal FnReFillDGVforPosteOption(string postID, string typePO, DataGridView dgv)
        {
            dgv.Columns.Clear();
            dgv.DataSource = null;

            // on récupère tous les matériaux + main d'oeuvre de ce poste
            string strQuery =
                "SELECT DEVIS_POSTE_PREST_MO.ID as Id_DEVIS_POSTE_PREST, " +
                "'Main d oeuvre' as 'Catégorie', " +
                "MAINOEUVRE.Libelle, " +
                "DEVIS_POSTE_PREST_MO.Nombre as Nbr, " +
                "TYPE_UNITE_MAINOEUVRE.Libelle as libmo, " +
                "DEVIS_POSTE_PREST_MO.PrixVente as Prix, " +
                "DEVIS_POSTE_PREST_MO.Reduction as 'Reduc', " +
                "ROUND( ( DEVIS_POSTE_PREST_MO.Nombre * DEVIS_POSTE_PREST_MO.PrixVente * ( 1 - DEVIS_POSTE_PREST_MO.Reduction/100  ) ),2) as 'HTVA', " +
                "   DEVIS_POSTE_PREST_MO.TVA as 'pcTVA', LibVisibleDevis, PrixVisibleDevis " +
                ", DEVIS_POSTE_PREST_MO.PrestationOrdre as PO, DEVIS_POSTE_PREST_MO.IDPOSTE " +
                "   FROM DEVIS_POSTE_PREST_MO, MAINOEUVRE, TYPE_UNITE_MAINOEUVRE WHERE DEVIS_POSTE_PREST_MO.IDPoste " +
                "='" + postID + "' " +
                "AND MAINOEUVRE.ID = DEVIS_POSTE_PREST_MO.IDMO and TYPE_UNITE_MAINOEUVRE.ID=MAINOEUVRE.IDTypeUnite " +
                "UNION " +
                "SELECT DEVIS_POSTE_PREST_MAT.ID as Id_DEVIS_POSTE_PREST, " +
                "'Matériaux' as 'Catégorie', " +
                "MATERIAUX.Libelle, " +
                "DEVIS_POSTE_PREST_MAT.Nombre  as Nbr, " +
                "TYPE_UNITE_MATERIAUX.Libelle as libmat, " +
                "DEVIS_POSTE_PREST_MAT.PrixVente as Prix, " +
                "DEVIS_POSTE_PREST_MAT.Reduction as 'Reduc', " +
                "ROUND (( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  ) ),2) as 'HTVA', " +
                "   DEVIS_POSTE_PREST_MAT.TVA as 'pcTVA'  " +
                "   , LibVisibleDevis, PrixVisibleDevis, DEVIS_POSTE_PREST_MAT.PrestationOrdre as PO, DEVIS_POSTE_PREST_MAT.IDPOSTE " +
                "   FROM DEVIS_POSTE_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_POSTE_PREST_MAT.IDPoste " +
                "='" + postID + "' " +
                "AND MATERIAUX.ID = DEVIS_POSTE_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite  AND MATERIAUX.Reference NOT LIKE 'PU%' " +
                "UNION " +
                "SELECT DEVIS_POSTE_PREST_MAT.ID as Id_DEVIS_POSTE_PREST, " +
                "'Prestation Unique' as 'Catégorie', " +
                "MATERIAUX.Libelle, " +
                "DEVIS_POSTE_PREST_MAT.Nombre  as Nbr, " +
                "TYPE_UNITE_MATERIAUX.Libelle as libmat, " +
                "DEVIS_POSTE_PREST_MAT.PrixVente as Prix, " +
                "DEVIS_POSTE_PREST_MAT.Reduction as 'Reduc', " +
                "ROUND(( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  )),2 ) as 'HTVA', " +
                "  DEVIS_POSTE_PREST_MAT.TVA as 'pcTVA' " +
                ", LibVisibleDevis, PrixVisibleDevis, DEVIS_POSTE_PREST_MAT.PrestationOrdre as PO, DEVIS_POSTE_PREST_MAT.IDPOSTE  " +
                "   FROM DEVIS_POSTE_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_POSTE_PREST_MAT.IDPoste " +
                "='" + postID + "'  " +
                "AND MATERIAUX.ID = DEVIS_POSTE_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite  " +
                "AND MATERIAUX.Reference LIKE 'PU%' " +
                "ORDER BY PO " +
                "  ";


            // on applique le tout au DGV

            String strXMLPoste = SQLQuery.FnExecSelectQueryXML(strQuery);
            // The XML is cleaned as plain text before the DataSet reads it. Every occurrence of
            // null and of the zero date 0000-00-00, wherever it appears, becomes empty.
            strXMLPoste = strXMLPoste.Replace("null", "");
            strXMLPoste = strXMLPoste.Replace("0000-00-00", "");
            XmlReader objXMLXsr = XmlReader.Create(new StringReader(strXMLPoste));
            DataSet objDS = new DataSet();
            objDS.ReadXml(objXMLXsr);

            decimal MontantPosteTVAC = 0;

            // Without a table there is no line to show, so the grid stays empty and the returned
            // total is 0.
            if (objDS.Tables.Count > 0)
            {
                dgv.DataSource = objDS.Tables[0];
                // Column 0 is the prestation row ID. It stays hidden, but DGVPrestation_CellClick
                // reads it to target the DELETE and the modify dialog.
                dgv.Columns[0].Visible = false;

                // Button columns are appended after binding, so they follow the 13 query columns.
                // Supprimer, Modifier and the up and down columns take positions 13 to 16.
                DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
                dgv.Columns.Add(btn);
                btn.HeaderText = "Supprimer";
                btn.Text = "Supprimer";
                btn.Name = "btn";
                btn.UseColumnTextForButtonValue = true;

                DataGridViewButtonColumn btnModify = new DataGridViewButtonColumn();
                dgv.Columns.Add(btnModify);
                btnModify.HeaderText = "Modifier";
                btnModify.Text = "Modifier";
                btnModify.Name = "btnMod";
                btnModify.UseColumnTextForButtonValue = true;

                BTColUp = new DataGridViewButtonColumn();
                // Both move columns render their one-character text in the Wingdings font, with
                // symbol charset 2.
                BTColUp.DefaultCellStyle.Font = new System.Drawing.Font("Wingdings", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
                BTColUp.HeaderText = "HAUT";
                BTColUp.Name = "U";
                BTColUp.Text = "é";
                BTColUp.UseColumnTextForButtonValue = true;
                dgv.Columns.Add(BTColUp);

                BTColDown = new DataGridViewButtonColumn();
                BTColDown.DefaultCellStyle.Font = new System.Drawing.Font("Wingdings", 9.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
                BTColDown.HeaderText = "BAS";
                BTColDown.Name = "D";
                BTColDown.Text = "ê";
                BTColDown.UseColumnTextForButtonValue = true;
                dgv.Columns.Add(BTColDown);

                int indexHTVA = 0;

                // Headers are translated first, then searched by lower-case substring. Each index
                // therefore depends on the translated text still containing the searched word.
                // When several headers match, the last one wins. Column 0, the hidden ID, is not
                // searched.
                for (int i = 1; i < dgv.ColumnCount; i++)
                {
                    dgv.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(dgv.Columns[i].HeaderText);

                    if (dgv.Columns[i].HeaderText.ToLower().Contains("libelle"))
                    {
                        indexLib = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("libvisibledevis"))
                    {
                        indexLibVisibleDevis = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("prixvisibledevis"))
                    {
                        indexPrixVisibleDevis = i;
                    }

                    if (dgv.Columns[i].HeaderText.ToLower().Contains("pctva"))
                    {
                        indexPCTVA = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("catégorie"))
                    {
                        indexColCateg = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("supprimer"))
                    {
                        indexColDelete = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("modifier"))
                    {
                        indexColModify = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("htva"))
                    {
                        indexHTVA = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("haut"))
                    {
                        indexMoveUp = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("bas"))
                    {
                        indexMoveDown = i;
                    }
                    // PO is matched exactly rather than with Contains, because idposte also
                    // contains the letters po and would otherwise claim the order column.
                    if (dgv.Columns[i].HeaderText.ToLower() == "po")
                    {
                        indexPrestationOrdre = i;
                    }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("idposte"))
                    {
                        indexIDPoste = i;
                    }
                }

                // The label column fills the spare width, and the technical columns found above
                // are hidden. They stay in each row for the click handler and the listing code to
                // read.
                dgv.Columns[indexLib].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
                dgv.Columns[indexColCateg].Visible = false;
                dgv.Columns[indexLibVisibleDevis].Visible = false;
                dgv.Columns[indexPrixVisibleDevis].Visible = false;
                dgv.Columns[indexPrestationOrdre].Visible = false;
                dgv.Columns[indexIDPoste].Visible = false;

                // Each HTVA cell is added to the total before it is reformatted, since after
                // formatting the cell holds display text. SQL returns the rounded value with a
                // dot, which is swapped for a comma before decimal.Parse. For example, 3 × 10 with
                // a 10 % reduction gives 27.00, read as 27.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    if (dgv.Rows[i].Cells[indexHTVA].Value.ToString() != "")
                    {
                        MontantPosteTVAC += decimal.Parse(dgv.Rows[i].Cells[indexHTVA].Value.ToString().Replace('.', ','));
                    }

                    dgv.Rows[i].Cells[indexHTVA].Value = FormatMgr.FnFormatNumber(dgv.Rows[i].Cells[indexHTVA]);
                    dgv.Rows[i].Cells[indexPrixVente].Value = FormatMgr.FnFormatNumber(dgv.Rows[i].Cells[indexPrixVente]);
                }
            }

            return MontantPosteTVAC;

        }


        // FONCTIONS SUPPLÉMENTAIRES

        // Remplissage des postes dans les TLP
        private void FnLoadPostes()
        {
            // on récupère la liste des postes de ce devis et on les affiche dans les TBPOSTE

            string strQueryPostes =
                "SELECT ID as IdPoste, " +
                "Libelle " +
                "FROM `DEVIS_POSTE` " +
                "WHERE DEVIS_POSTE.IDDevis = '" + DBIDDevis + "' " +
                " ORDER BY PosteOptionOrdre " +
                "  ;";

            // On execute la requête et on affiche les informations dans les DGV
            string strResult = SQLQuery.FnExecSelectQuery(strQueryPostes);
            // Rows come back as one string with ';' after each row and '|' between fields, so
            // counting ';' gives the number of postes. For example, "7|A;9|B;" counts 2.
            string strLine = strResult;
            string strRes = ";";
            int iNbrLine = (strLine.Length - strLine.Replace(strRes, "").Length) / strRes.Length;

            // Affichage
            for (int i = 0; i < iNbrLine; i++)
            {
                // Récupération des informations
                string strTemp = strLine.Split(';')[i];

                // Field 0 is the poste ID and field 1 its label. The ID is parsed as int and
                // carried in the ID property of the created text box and buttons, which the click
                // and leave handlers read back.
                int Id_POSTE = int.Parse(strTemp.Split('|')[0]);
                string LibelleTemp = strLine.Split(';')[i];
                string Libelle = LibelleTemp.Split('|')[1];


                // The order of the Add calls, together with the column spans, makes three rows per
                // poste in the four-column table. The first row holds the label over three columns
                // and its delete button. The second holds the grid across all four. The third
                // holds the total over two columns plus the description and add buttons.
                TBPoste[i] = new myTextBox(Id_POSTE, "", Libelle);
                BTRemovePoste[i] = new myButton(Id_POSTE, "", "SUPPRIMER POSTE");
                TBPoste[i].BackColor = Color.LightBlue;
                // Leaving the label box saves a renamed poste to both the quote and its invoice
                // copies.
                TBPoste[i].Leave += new EventHandler(TBPoste_Leave);
                TLPDevisPostesOptions.Controls.Add(TBPoste[i]);
                TLPDevisPostesOptions.SetColumnSpan(TBPoste[i], 3);
                TLPDevisPostesOptions.Controls.Add(BTRemovePoste[i]);
                BTRemovePoste[i].Click += new EventHandler(BTRemovePoste_Click);

                // Ajout des datagridview (matériaux et mainoeuvre (en 1 seul))
                DGVPoste[i] = new DataGridView();
                // DGVPrestation_CellClick uses this name to pick the DEVIS_POSTE_PREST tables.
                DGVPoste[i].Name = "DGVPoste_Mat";
                TLPDevisPostesOptions.Controls.Add(DGVPoste[i]);
                DGVPoste[i].CellClick += new DataGridViewCellEventHandler(this.DGVPrestation_CellClick);

                // On reformate le design du dgv
                setDesignDGV(DGVPoste[i]);
                // The returned poste total excluding VAT is placed unformatted in the total box
                // below.
                decimal MontantTotalHTVA = FnReFillDGVforPosteOption(Id_POSTE.ToString(), "POSTE", DGVPoste[i]);

                TBMontantTotalHTVAPoste[i] = new myTextBox(Id_POSTE, "", "MONTANT TOTAL POSTE HTVA:       " + MontantTotalHTVA + " €");
                TBMontantTotalHTVAPoste[i].ReadOnly = true;

                BTAddPrestPoste[i] = new myButton(Id_POSTE, "", "AJOUTER PRESTATION");
                BTAddPrestPoste[i].Click += new EventHandler(this.BTAddPrestPoste_Click);

                BTModifPosteDescription[i] = new myButton(Id_POSTE, "", "MODIFIER DESCRIPTION");
                BTModifPosteDescription[i].Click += new EventHandler(this.BTModifPosteDescription_Click);

                TLPDevisPostesOptions.SetColumnSpan(TBMontantTotalHTVAPoste[i], 2);
                TLPDevisPostesOptions.SetColumnSpan(DGVPoste[i], 4);
                TLPDevisPostesOptions.Controls.Add(TBMontantTotalHTVAPoste[i]);
                TLPDevisPostesOptions.Controls.Add(BTModifPosteDescription[i]);
                TLPDevisPostesOptions.Controls.Add(BTAddPrestPoste[i]);
            }

        }

        /// <summary>
        /// Opens the poste editor for this poste. Afterwards it copies the edited quote description
        /// and its show flag onto every invoice copy of the poste (DEVIS_POSTE_FACTURE rows with
        /// this IDDevisPoste), then rebuilds the view.
        /// </summary>
        private void BTModifPosteDescription_Click(object sender, System.EventArgs e)
        {
            string postId = ((myButton)sender).ID.ToString();
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(DBIDDevis, true, false, postId, true);
            frm.ShowDialog();
            // on recopie les modifications dans la facture
            string reqUpdatePosteDescriptionFacture =
                "UPDATE " +
                "DEVIS_POSTE_FACTURE " +
                "SET " +
                "DEVIS_POSTE_FACTURE.DescriptionFacture = ( SELECT DEVIS_POSTE.DescriptionDevis FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID = '" + postId + "' ) , DEVIS_POSTE_FACTURE.ShowDescriptionFacture = ( SELECT DEVIS_POSTE.ShowDescriptionFacture FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID = '" + postId + "' ) " +
                "WHERE " +
                "DEVIS_POSTE_FACTURE.IDDevisPoste = '" + postId + "' " +
                " ; ";
            SQLQuery.FnExecUpdateQuery(reqUpdatePosteDescriptionFacture);
            refreshDevisView();
        }

        /// <summary>
        /// An empty label is ignored, so the old name stays. The quote poste is renamed first, and
        /// the invoice copies only when that succeeded. Either failure shows the same message.
        /// </summary>
        private void TBPoste_Leave(object sender, EventArgs e)
        {
            if (((myTextBox)sender).Text != "")
            {
                int idPoste = ((myTextBox)sender).ID;
                string libelle = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
                string strUpdate =
                    "UPDATE `DEVIS_POSTE` SET `Libelle` = '" + libelle + "' WHERE `DEVIS_POSTE`.ID='" + idPoste + "' ;";

                if (SQLQuery.FnExecUpdateQuery(strUpdate))
                {
                    strUpdate = "UPDATE `DEVIS_POSTE_FACTURE` SET `Libelle` = '" + libelle + "' WHERE `DEVIS_POSTE_FACTURE`.IDDevisPoste='" + idPoste + "' ;";
                    if (!SQLQuery.FnExecUpdateQuery(strUpdate))
                    {
                        System.Windows.Forms.MessageBox.Show("Le nom du poste n'a pas pu être modifié",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Le nom du poste n'a pas pu être modifié",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
            }
        }



        /// <summary>
        /// Handles the buttons of every poste grid: delete, modify, and move up or down, each
        /// acting on the clicked prestation row. A locked invoice ignores all clicks, and header
        /// clicks (row -1) are ignored as well.
        /// </summary>
        private void DGVPrestation_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            if (FactureMgr.getLocked(DBIDFacture))
            {
                return;
            }

            if (e.RowIndex >= 0)
            {
                // Column 0 is the hidden prestation row ID.
                String Id = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
                // Column 1 holds the category text from the query, and its first three letters,
                // lower-cased, give the line type. Main d oeuvre gives mai, Matériaux gives mat
                // and Prestation Unique gives pre.
                String IdTypeMatMo = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString().Substring(0, 3).ToLower();

                String dbTableMATorMO = "";
                string idMATorMO = "";

                string posteORoption = "";

                // An empty order is treated as 0 before being passed to PrestationMgr.
                string prestationOrdre = ((DataGridView)sender).Rows[e.RowIndex].Cells[this.indexPrestationOrdre].Value.ToString();
                if (prestationOrdre == "")
                {
                    prestationOrdre = "0";
                }
                // The poste ID is read from the row itself, so a move refills the grid of the
                // right poste.
                string idPoste = ((DataGridView)sender).Rows[e.RowIndex].Cells[this.indexIDPoste].Value.ToString();
                DataGridView dgv = (DataGridView)sender;
                int cellColIndex = e.ColumnIndex;
                int cellRowIndex = e.RowIndex;

                // One-off prestations are stored as materials, so both mat and pre map to MAT and,
                // below, to the _PREST_MAT table.
                if (IdTypeMatMo == "mat")
                {
                    idMATorMO = "MAT";
                }
                if (IdTypeMatMo == "pre")
                {
                    idMATorMO = "MAT";
                }

                if (IdTypeMatMo == "mai")
                {
                    idMATorMO = "MO";
                }

                // The grid name picks the table family. A grid with any other name leaves
                // dbTableMATorMO empty, and delete and modify then do nothing.
                if (((DataGridView)sender).Name == "DGVPoste_Mat")
                {
                    if ((IdTypeMatMo == "mai"))
                    {
                        dbTableMATorMO = "DEVIS_POSTE_PREST_MO";
                    }
                    else if (IdTypeMatMo == "mat")
                    {
                        dbTableMATorMO = "DEVIS_POSTE_PREST_MAT";
                    }
                    else if (IdTypeMatMo == "pre")
                    {
                        dbTableMATorMO = "DEVIS_POSTE_PREST_MAT";
                    }

                    posteORoption = "POSTE";
                }
                else if (((DataGridView)sender).Name == "DGVOption")
                {
                    if ((IdTypeMatMo == "mai"))
                    {
                        dbTableMATorMO = "DEVIS_OPTION_PREST_MO";
                    }
                    else if (IdTypeMatMo == "mat")
                    {
                        dbTableMATorMO = "DEVIS_OPTION_PREST_MAT";
                    }
                    else if (IdTypeMatMo == "pre")
                    {
                        dbTableMATorMO = "DEVIS_OPTION_PREST_MAT";
                    }

                    posteORoption = "OPTION";
                }


                // Execution si on clique sur l'une des cellules des boutons supprimer de la grille des matériaux ou mainoeuvre
                if (e.ColumnIndex == this.indexColDelete)
                {
                    // Delete removes the single prestation row by its ID after confirmation. It
                    // then rebuilds the whole view so the totals are refreshed.
                    if (dbTableMATorMO != "")
                    {
                        DialogResult iExit = MessageBox.Show("Confirmer la suppression ?",
                                      "Confirmation",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (iExit == DialogResult.Yes)
                        {

                            bool result = SQLQuery.FnExecDeleteQuery("DELETE FROM " +
                               "`" + dbTableMATorMO + "` WHERE `" + dbTableMATorMO + "`.`ID` ='" + Id + "';");
                            if (result)
                            {
                                this.refreshDevisView();
                                System.Windows.Forms.MessageBox.Show("Prestation supprimée",
                                "Information", System.Windows.Forms.MessageBoxButtons.OK,
                                System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                System.Windows.Forms.MessageBox.Show("La prestation n'a pas pu être supprimée",
                               "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            }
                        }
                    }
                    // Execution si on clique sur l'une des cellules des boutons modif de la grille des matériaux ou mainoeuvre
                }
                else if (e.ColumnIndex == this.indexColModify)
                {
                    // The modify dialog edits the row by ID. The view is rebuilt whatever the
                    // dialog outcome.
                    if (dbTableMATorMO != "")
                    {
                        // On récupère toutes les valeurs à partager à la fenêtre modif
                        string libelle = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString();
                        string libUnite = ((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value.ToString();

                        FrmModifPrestationInDevis frm = new FrmModifPrestationInDevis(Id, dbTableMATorMO, libelle, libUnite);
                        frm.ShowDialog();
                        this.refreshDevisView();
                    }
                }
                else
                {

                    bool result = false;

                    // Moving up needs a row above (row index at least 1), and moving down needs a
                    // row below. Clicks on the edge rows, or on any other column, do nothing.
                    // After a successful move only this grid is refilled; totals and invoice lines
                    // are not recomputed here.
                    if ((cellColIndex == this.indexMoveUp) && (cellRowIndex >= 1))
                    {
                        result = PrestationMgr.getAndUpdatePrestPosition(idPoste, prestationOrdre, idMATorMO, posteORoption, Id, "UP");
                        //Si monter la prestation n'a pas fonctionnée, on ne rafraichi pas les informations
                        if (!result)
                        {
                            System.Windows.Forms.MessageBox.Show("Erreur durant le déplacement");
                        }
                        else
                        {
                            this.FnReFillDGVforPosteOption(idPoste, "POSTE", dgv);
                        }
                    }
                    else if ((cellColIndex == this.indexMoveDown) && (cellRowIndex < dgv.RowCount - 1))
                    {
                        result = PrestationMgr.getAndUpdatePrestPosition(idPoste, prestationOrdre, idMATorMO, posteORoption, Id, "DOWN");
                        //Si descendre la prestation n'a pas fonctionné, on ne rafraichi pas les informations
                        if (!result)
                        {
                            System.Windows.Forms.MessageBox.Show("Erreur durant le déplacement");
                        }
                        else
                        {
                            this.FnReFillDGVforPosteOption(idPoste, "POSTE", dgv);
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Opens the add dialog for this poste, with the current VAT rate as the default.
        /// Afterwards the quote and then the invoice are saved with refreshScreen set, which makes
        /// the invoice save recopy its lines and rebuild the view. The view is rebuilt once more
        /// before the reduced totals are recalculated.
        /// </summary>
        private void BTAddPrestPoste_Click(object sender, System.EventArgs e)
        {

            FrmAddPrestationInDevis frm = new FrmAddPrestationInDevis(((myButton)sender).ID.ToString(), "", "DEVIS_POSTE_PREST_", CBRegimeTVAGlobal.Text);
            frm.ShowDialog();

            FnSaveDevis(false, true);
            FnSaveFacture(false, true);

            refreshDevisView();
            FnRecalculateMontant();
        }


        /// <summary>
        /// Deletes the DEVIS_POSTE row carrying the button's poste ID after confirmation, then
        /// rebuilds the view. Invoice lines are recopied from the quote only at the next invoice
        /// save.
        /// </summary>
        private void BTRemovePoste_Click(object sender, System.EventArgs e)
        {
            DialogResult iExit = MessageBox.Show("Confirmer la suppression ?",
                                      "Confirmation",
                                      MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iExit == DialogResult.Yes)
            {
                String query = "DELETE FROM `DEVIS_POSTE` WHERE `DEVIS_POSTE`.`ID` ='" + ((myButton)sender).ID + "';";
                bool result = SQLQuery.FnExecDeleteQuery(query);
                if (result)
                {
                    this.refreshDevisView();
                    System.Windows.Forms.MessageBox.Show("Poste supprimé",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Le poste n'a pas pu être supprimé",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }


            }
        }



        

        /// <summary>
        /// Gives a dynamically created poste grid the same look as the designer's history grid. It
        /// is read-only, with single full-row selection, no row headers and alternating silver
        /// rows. Unlike that grid, its columns size to their content.
        /// </summary>
        private void setDesignDGV(DataGridView dgv)
        {

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;

            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            alternatingStyle.BackColor = System.Drawing.Color.Silver;
            alternatingStyle.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dgv.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            DataGridViewCellStyle rowStyle = new DataGridViewCellStyle();
            rowStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            rowStyle.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dgv.RowsDefaultCellStyle = rowStyle;
            dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new System.Drawing.Size(300, 180);
            dgv.TabIndex = 5;
        }





        // Fonction qui récupère les informations sur le client à partir de l'ID
        private void FnLoadClientData()
        {
            // On récupère les informations du client
            string strClientInfo = SQLQuery.FnExecSelectQuery("SELECT TITRE, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, Telephone, GSM, Email, NomSociete, TypeSociete, TVA FROM CLIENT WHERE ID = '" + DBIDClient + "';", 0);

            // The query returns one row whose fields split on '|' in select order. These are 0
            // title, 1 name, 2 first name, 3 street, 4 number, 5 postcode, 6 locality, 7 phone, 8
            // GSM, 9 email, 10 company, 11 company type and 12 VAT number. Phone, GSM and email
            // are fetched but not placed on the label.
            string strClientADR = "";
            strClientADR += strClientInfo.Split('|')[0] + " " + strClientInfo.Split('|')[1] + " " + strClientInfo.Split('|')[2];
            strClientADR += "\r";
            strClientADR += strClientInfo.Split('|')[3] + " " + strClientInfo.Split('|')[4];
            strClientADR += "\r";
            strClientADR += strClientInfo.Split('|')[5] + " " + strClientInfo.Split('|')[6];

            // Lines are separated by a bare carriage return. Company name and type share one line,
            // each added only when present. Without a VAT number, the last line states that the
            // client is not subject to VAT.
            strClientADR += "\r";
            if (strClientInfo.Split('|')[10] != "")
            {
                strClientADR += strClientInfo.Split('|')[10];
            }
            if (strClientInfo.Split('|')[11] != "")
            {
                strClientADR += " " + strClientInfo.Split('|')[11];
            }
            if (strClientInfo.Split('|')[12] != "")
            {
                strClientADR += "\r" + strClientInfo.Split('|')[12];
            }
            else
            {
                strClientADR += "\rNon Assujetti à la TVA";
            }

            // Top-left alignment and a border replace the designer's middle-right look once client
            // data is displayed.
            LBLInfoClient.TextAlign = ContentAlignment.TopLeft;
            LBLInfoClient.Text = strClientADR;

            LBLInfoClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Strips the characters RemoveWrongChar rejects when focus leaves a data text box.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        private void FrmFicheFactureWithoutDevis_Activated(object sender, EventArgs e)
        {

        }



        /// <summary>
        /// Only a click in the Détails button column (index 8) opens the invoice in
        /// FrmFicheFacture, and only when a client is known. It uses the hidden ID in column 0, and
        /// the history is reloaded once the dialog closes.
        /// </summary>
        private void DGVListObjDevis_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                String strChantID = DGVListObjHistoricFactures.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (e.ColumnIndex == indexFactureHistDetails & DBIDClient != "")
                {
                    FrmFicheFacture frm = new FrmFicheFacture(DBIDClient, DBIDDevis, strChantID, true);
                    frm.ShowDialog();
                    this.refreshFactureHistoricView();
                }
            }
        }

        // Remplissage de l'historique des factures
        private void refreshFactureHistoricView()
        {
            // Préparation pour affichage DGVListObjHistoricFactures
            DGVListObjHistoricFactures.Columns.Clear();
            // Clearing the columns before rebinding drops the Détails column from a previous load,
            // so it is not duplicated. Without a quote ID the grid stays empty.
            DGVListObjHistoricFactures.DataSource = null;

            if (DBIDDevis != "")
            {
                DGVListObjHistoricFactures.DataSource = null;
                // on récupère toutes les factures de ce devis
                string strQuery =
                    "SELECT FACTURE.ID as IdFacture, FACTURE.NumeroFacture, FACTURE.DateFacturation, FACTURE.DateEcheance, " +
                    "TYPE_FACTURE.Type, " +
                    "DEVIS.NumeroDevis, FACTURE.MontantTVAC, FACTURE.Paye " +
                    "FROM DEVIS , FACTURE " +
                    "LEFT OUTER JOIN TYPE_FACTURE ON FACTURE.TypeFacture=TYPE_FACTURE.ID " +
                    "WHERE " +
                    "DEVIS.ID='" + DBIDDevis + "' " +
                    "AND FACTURE.IDDevis='" + DBIDDevis + "' " +
                    "ORDER BY FACTURE.NumeroFacture DESC;";

                // On applique le tout au DGV
                indexDevisHistDateFacture = 2;
                // These positions follow the SELECT list: 0 ID, 1 number, 2 invoice date, 3 due
                // date, 4 type, 5 quote number, 6 TVAC amount, 7 paid flag. The Détails button
                // then lands at 8.
                indexDevisHistDateEcheance = 3;
                indexDevisHistMontant = 6;
                indexDevisHistPaye = 7;

                String strXMLChantier = SQLQuery.FnExecSelectQueryXML(strQuery);
                strXMLChantier = strXMLChantier.Replace("null", "");
                strXMLChantier = strXMLChantier.Replace("0000-00-00", "");
                XmlReader objXMLXsr = XmlReader.Create(new StringReader(strXMLChantier));
                DataSet objDS = new DataSet();
                objDS.ReadXml(objXMLXsr);

                if (objDS.Tables.Count > 0)
                {
                    DGVListObjHistoricFactures.Columns.Clear();
                    DGVListObjHistoricFactures.DataSource = objDS.Tables[0];
                    DGVListObjHistoricFactures.Columns[0].Visible = false;

                    DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
                    DGVListObjHistoricFactures.Columns.Add(btn);
                    btn.HeaderText = "Détails";
                    btn.Text = "Détails";
                    btn.Name = "btn";
                    btn.UseColumnTextForButtonValue = true;
                    indexFactureHistDetails = 8;

                    for (int i = 1; i < DGVListObjHistoricFactures.ColumnCount; i++)
                    {
                        DGVListObjHistoricFactures.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVListObjHistoricFactures.Columns[i].HeaderText);
                    }

                    // Cells are rewritten for display. Amounts are formatted with a euro sign, and
                    // non-empty dates are turned from year-first to day-first. Paid shows OUI only
                    // for "1"; anything else, including empty, shows NON.
                    for (int i = 0; i < DGVListObjHistoricFactures.Rows.Count; i++)
                    {
                        if (DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistMontant].Value.ToString() != "")
                        {
                            DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistMontant].Value
                                = FormatMgr.FnFormatNumber(DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistMontant]) + "€";
                        }

                        if (DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateFacture].Value.ToString() != "")
                        {
                            DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateFacture].Value
                                = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateFacture].Value.ToString());
                        }

                        if (DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateEcheance].Value.ToString() != "")
                        {
                            DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateEcheance].Value
                                = TranslateDate.TranslateYYYYMMDDtoDDMMYYYY(DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistDateEcheance].Value.ToString());
                        }

                        if (DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistPaye].Value.ToString() == "1")
                        {
                            DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistPaye].Value = "OUI";
                        }
                        else
                        {
                            DGVListObjHistoricFactures.Rows[i].Cells[indexDevisHistPaye].Value = "NON";
                        }
                    }

                }
            }
        }



        /// <summary>
        /// Copies the stored quote and invoice into the controls. With no quote there is nothing to
        /// load, so the due date is derived from the invoice date, the poste area stays hidden and
        /// the method returns. Otherwise quote fields are applied first and invoice fields after
        /// them, so the invoice's own dates and free text win. At the end, the lock state decides
        /// which controls are editable.
        /// </summary>
        private void FnLoadFicheFacture()
        {


            FnLoadClientData();
            // partie spécifique facture si le devis est créé
            if (DBIDDevis == "")
            {
                // A professional client gets one month to pay, and any other client 15 days. For
                // example, day 10 of a month gives day 25 of the same month for a non-professional
                // client.
                if (clientMgr.isClientAProfessionnel(DBIDClient))
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
                }
                else
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
                }
                BTAddPost.Visible = false;
                TBTotalDevisHTVA.Visible = false;
                TBDevisNRDetails.Visible = false;
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
                return;
            }
            else
            {
                BTAddPost.Visible = true;
                TBTotalDevisHTVA.Visible = true;
                TBDevisNRDetails.Visible = true;
                string strDevisInfo;
                strDevisInfo = FnLoadDevisInfo();
                string strLine = strDevisInfo;
                string strRes = "|";
                int iNbrColumn = (strLine.Length - strLine.Replace(strRes, "").Length) / strRes.Length;

                // The quote string splits on '|' at fixed positions: 0 number, 1 start date, 2 end
                // date, 3 VAT rate, 5 attestation, 6 intervention-date flag, 7 intervention date,
                // 8 pickup by client, 12 free text, 13 TVAC total, 14 site ID, 17 client
                // reference.
                ZDevisNr = strDevisInfo.Split('|')[0];
                if (strDevisInfo.Split('|')[1] != "")
                {
                    // Dates are cut by position from yyyy-MM-dd text: the year from 0 for four
                    // characters, the month from 5 and the day from 8, two characters each.
                    DTPDateFactureStart.Value = new DateTime(int.Parse(strDevisInfo.Split('|')[1].Substring(0, 4)),
                        int.Parse(strDevisInfo.Split('|')[1].Substring(5, 2)),
                        int.Parse(strDevisInfo.Split('|')[1].Substring(8, 2)));
                }
                // The quote's end date becomes the due date. When it is empty, the due date falls
                // back to the client-type rule.
                if (strDevisInfo.Split('|')[2] != "")
                {
                    DTPDateEcheance.Value = new DateTime(int.Parse(strDevisInfo.Split('|')[2].Substring(0, 4)),
                        int.Parse(strDevisInfo.Split('|')[2].Substring(5, 2)),
                        int.Parse(strDevisInfo.Split('|')[2].Substring(8, 2)));
                }
                else
                {
                    if (clientMgr.isClientAProfessionnel(DBIDClient))
                    {
                        DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
                    }
                    else
                    {
                        DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
                    }
                }
                // No prompt fires here during Load, since the VAT change handler is attached only
                // at the end of Load. When this code runs again from
                // CBClient_SelectedIndexChanged, the handler is attached and a changed rate asks
                // for confirmation.
                CBRegimeTVAGlobal.Text = strDevisInfo.Split('|')[3];
                CKBAttest6pc.Checked = myBoolParser.Parse(strDevisInfo.Split('|')[5]);
                CKBDateInterv.Checked = myBoolParser.Parse(strDevisInfo.Split('|')[6]);
                if (strDevisInfo.Split('|')[7] != "")
                {
                    DTPDateIntervention.Value = new DateTime(int.Parse(strDevisInfo.Split('|')[7].Substring(0, 4)),
                        int.Parse(strDevisInfo.Split('|')[7].Substring(5, 2)),
                        int.Parse(strDevisInfo.Split('|')[7].Substring(8, 2)));
                }
                CKBEnlevCli.Checked = myBoolParser.Parse(strDevisInfo.Split('|')[8]);

                // Free text and client reference come from the quote; the invoice's free text
                // replaces this text further down.
                RTBTextLibre.Text = strDevisInfo.Split('|')[12];
                TBRefClient.Text = strDevisInfo.Split('|')[17];
                // Sites are reloaded before the quote's site is selected by its ID, which replaces
                // FnLoadChantier's choice of the first site. After Load, this selection also fires
                // CBChantier_SelectedIndexChanged, which may reset the VAT rate to 6 or 21 from
                // the site's flag.
                FnLoadChantier();
                DBIDChantier = strDevisInfo.Split('|')[14];
                CBChantier.SelectedIndex = CBChantier.getIndexForID(DBIDChantier);

                FnLoadPostes();

                MontantDevisHTVA = DevisMgr.getMontantDevisHTVA(DBIDDevis);
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA) + "€";

                // The quote total is parsed after swapping its dot for a comma, the same culture
                // assumption as the other amount parsing in this form.
                MontantDevisTVAC = decimal.Parse(strDevisInfo.Split('|')[13].Replace('.', ','));


            }


            string strInfo;
            // The invoice string uses fixed '|' positions too: 0 number, 1 invoice date, 2 due
            // date, 3 paid index, 6 free text, 7 HTVA, 8 TVAC, 11 print site address, 12 print
            // coordinates, 13 send date, 14 payment date, 15 reduction percent.
            strInfo = FactureMgr.getFactureInfo(DBIDFacture);
            string str1 = "|";
            int iNbrColumn1 = (strInfo.Length - strInfo.Replace(str1, "").Length) / str1.Length;
            TBFactureNr.Text = strInfo.Split('|')[0];
            TBDevisNRDetails.Text = "FACTURE:" + TBFactureNr.Text;

            // The percentage is set before the box is checked. Checking the box runs
            // CKBReduc_CheckedChanged and FnRecalculateMontant, which then writes the loaded value
            // back. A zero reduction leaves the box as it was.
            NumPCReducGlobale.Value = decimal.Parse(strInfo.Split('|')[15].Replace('.', ','));

            if (NumPCReducGlobale.Value > 0)
            {
                this.CKBReduc.Checked = true;
            }

            if (strInfo.Split('|')[1] != "")
            {
                DTPDateFactureStart.Value = new DateTime(int.Parse(strInfo.Split('|')[1].Substring(0, 4)),
                int.Parse(strInfo.Split('|')[1].Substring(5, 2)),
                int.Parse(strInfo.Split('|')[1].Substring(8, 2)));
            }
            if (strInfo.Split('|')[2] != "")
            {
                DTPDateEcheance.Value = new DateTime(int.Parse(strInfo.Split('|')[2].Substring(0, 4)),
                int.Parse(strInfo.Split('|')[2].Substring(5, 2)),
                int.Parse(strInfo.Split('|')[2].Substring(8, 2)));
            }
            else
            {
                if (clientMgr.isClientAProfessionnel(DBIDClient))
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
                }
                else
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
                }
            }
            // Setting the paid index fires CBFactPayee_SelectedIndexChanged, which may put today
            // in the payment date. The stored payment date applied further down overrides that.
            CBFactPayee.SelectedIndex = int.Parse(strInfo.Split('|')[3]);
            RTBTextLibre.Text = strInfo.Split('|')[6];
            MontantFactureHTVA = decimal.Parse(strInfo.Split('|')[7].Replace(".", ","));
            MontantFactureTVAC = decimal.Parse(strInfo.Split('|')[8].Replace('.', ','));
            // The amount to pay shown to the user is FactureMgr's reduced TVAC total, not field 8.
            MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReduc(DBIDFacture);
            TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(MontantFactureTVACWithReduc + "€");

            CKBPrintAdrChantier.Checked = myBoolParser.Parse(strInfo.Split('|')[11]);
            CKBPrintCoord.Checked = myBoolParser.Parse(strInfo.Split('|')[12]);
            // An empty, null or zero send date maps to the year-3000 marker, which later saves
            // store as no date.
            if ((strInfo.Split('|')[13] == null) || (strInfo.Split('|')[13] == "") || (strInfo.Split('|')[13] == "0000-00-00"))
            {
                DTPEnvoi.Value = defaultDateValueDate;

            }
            else
            {
                DTPEnvoi.Value = new DateTime(int.Parse(strInfo.Split('|')[13].Substring(0, 4)),
                int.Parse(strInfo.Split('|')[13].Substring(5, 2)),
                int.Parse(strInfo.Split('|')[13].Substring(8, 2)));
            }
            // The payment picker is enabled only when a payment date is stored. Otherwise it holds
            // the marker and stays disabled.
            if ((strInfo.Split('|')[14] == null) || (strInfo.Split('|')[14] == "") || (strInfo.Split('|')[14] == "0000-00-00"))
            {
                DTPDatePaiement.Enabled = false;
                DTPDatePaiement.Value = defaultDateValueDate;

            }
            else
            {
                DTPDatePaiement.Enabled = true;
                DTPDatePaiement.Value = new DateTime(int.Parse(strInfo.Split('|')[14].Substring(0, 4)),
                int.Parse(strInfo.Split('|')[14].Substring(5, 2)),
                int.Parse(strInfo.Split('|')[14].Substring(8, 2)));
            }


            // The lock flag is read from the database, so reopening a printed or mailed invoice
            // opens it locked.
            if (FactureMgr.getLocked(DBIDFacture))
            {
                this.FnLockFactureElements();
            }
            else
            {
                this.FnUnLockFactureElements();
            }
        }



        // Lots de choses a se charger à l'ouverture du formulaire:
        private void FrmFicheFactureWithoutDevis_Load(object sender, EventArgs e)
        {
            // On récupère les arguments éventuels:

            if (DBIDFacture != "")
            {
                // Opening by invoice ID alone works, because the missing client and quote IDs are
                // looked up from the invoice.
                if (DBIDClient == "")
                    DBIDClient = FactureMgr.getDBIDClient(DBIDFacture);
                if (DBIDDevis == "")
                    DBIDDevis = FactureMgr.getDBIDDevis(DBIDFacture);
            }

            // Without a client nothing can be loaded. Output actions are hidden, the client picker
            // is enabled and filled with all active clients, and loading waits for
            // CBClient_SelectedIndexChanged.
            if (DBIDClient == "")
            {
                this.TSBPreview.Visible = this.TSBCreateFacture.Visible = false;

                this.TSBPrintFacture.Visible = false;
                this.TSBDelete.Visible = false;
                this.TSBRappel.Visible = false;
                this.TSBMail.Visible = false;

                LBLChoixClient.Visible = true;
                BTAddCli.Visible = CBClient.Visible = true;
                LBLChoixClient.Enabled = true;
                BTAddCli.Enabled = CBClient.Enabled = true;
                BTAddPost.Visible = false;
                TBTotalDevisHTVA.Visible = false;
                TBDevisNRDetails.Visible = false;
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();

                FnFillCBClient();
            }
            else
            {
                // Recupération de valeurs du client


                LBLChoixClient.Visible = true;
                // With a known client, the picker is displayed but disabled and holds only that
                // client. Selecting index 0 fires the change handler, which ignores index 0, so
                // loading happens once, through the explicit calls below.
                BTAddCli.Visible = CBClient.Visible = true;
                LBLChoixClient.Enabled = false;
                BTAddCli.Enabled = CBClient.Enabled = false;

                string strQuery;
                strQuery = "SELECT ID as IdClient, Nom, " +
                           "Prenom FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ORDER BY NOM ; ";

                string strResult = SQLQuery.FnExecSelectQuery(strQuery, 0);
                string strLine = strResult;
                string strRes = ";";
                // Each returned row becomes a myCBItem that shows name and first name and carries
                // the ID from field 0.
                int iNbrLine = (strLine.Length - strLine.Replace(strRes, "").Length) / strRes.Length;

                // Affichage
                for (int i = 0; i < iNbrLine; i++)
                {
                    // Récupération des informations
                    string strTemp = strLine.Split(';')[i];
                    string strTemp1 = "|";
                    int iNbrTemp = (strTemp.Length - strTemp.Replace(strTemp1, "").Length) / strTemp1.Length;

                    CBClient.Items.Add(new myCBItem(strTemp.Split('|')[1] + " " + strTemp.Split('|')[2], strTemp.Split('|')[0]));
                }
                CBClient.SelectedIndex = 0;
                // When a quote exists, FnLoadFicheFacture later replaces this default with the
                // invoice's stored flag.
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();

                FnLoadChantier();

                FnLoadFicheFacture();
            }
            // The site and VAT handlers are attached only after all loading. This way, filling and
            // selecting during Load neither rewrites the VAT rate from the site flag nor asks to
            // change the VAT of every prestation.
            CBChantier.SelectedIndexChanged += new EventHandler(CBChantier_SelectedIndexChanged);
            CBRegimeTVAGlobal.SelectedIndexChanged += new EventHandler(CBRegimeTVAGlobal_SelectedIndexChanged);
        }



        /// <summary>
        /// Choosing OUI enables the payment date, putting today in it only when it still holds the
        /// year-3000 marker, so an existing date survives. Choosing NON resets it to the marker and
        /// disables it, which the saves store as no payment.
        /// </summary>
        private void CBFactPayee_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (CBFactPayee.SelectedIndex == 1)
            {
                DTPDatePaiement.Enabled = true;
                if (DTPDatePaiement.Value.ToString("yyyy-MM-dd") == defaultDateValue)
                {
                    DTPDatePaiement.Value = DateTime.Today;
                }
            }
            else
            {
                DTPDatePaiement.Value = defaultDateValueDate;
                DTPDatePaiement.Enabled = false;
            }
        }

        /// <summary>
        /// Rebuilds the client list with a blank first entry that means no client. A client with a
        /// company name shows it padded to 25 characters, then " : " and the person's name. The
        /// designer gives this combo a fixed-width font, so the names line up.
        /// </summary>
        private void FnFillCBClient()
        {
            CBClient.Items.Clear();
            CBClient.Items.Add(new myCBItem("", ""));
            string strQuery;
            strQuery = "SELECT ID as IdClient, Nom, " +
                       "Prenom, NomSociete FROM CLIENT WHERE CLIENT.Active='1' ORDER BY NOM ; ";

            string strResult = SQLQuery.FnExecSelectQuery(strQuery, 0);
            string strLine = strResult;
            string strRes = ";";
            int iNbrLine = (strLine.Length - strLine.Replace(strRes, "").Length) / strRes.Length;

            // Affichage

            for (int i = 0; i < iNbrLine; i++)
            {
                // Récupération des informations
                string strTemp = strLine.Split(';')[i];
                string strTemp1 = "|";
                int iNbrTemp = (strTemp.Length - strTemp.Replace(strTemp1, "").Length) / strTemp1.Length;

                if (strTemp.Split('|')[3] == "")
                {
                    CBClient.Items.Add(new myCBItem(strTemp.Split('|')[1] + " " + strTemp.Split('|')[2], strTemp.Split('|')[0]));
                }
                else
                {
                    CBClient.Items.Add(new myCBItem((strTemp.Split('|')[3].PadRight(25) + " : " + strTemp.Split('|')[1] + " " + strTemp.Split('|')[2]), strTemp.Split('|')[0]));
                }
            }
        }

        /// <summary>
        /// Rebuilds the site list of the current client, taking active sites only, oldest ID first,
        /// after a blank first entry. Each item carries the site ID and the Attest6pcRecue flag,
        /// which CBChantier_SelectedIndexChanged turns into a 6 or 21 VAT rate. When sites exist,
        /// the first one is preselected.
        /// </summary>
        private void FnLoadChantier()
        {
            CBChantier.Items.Clear();
            CBChantier.Items.Add(new myCBItem("", ""));
            string strQuery;
            strQuery = "SELECT ID as IdChantier, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, Attest6pcRecue FROM ADRESSE_CHANTIER WHERE ADRESSE_CHANTIER.Active='1' AND IDClient='" + DBIDClient + "' ORDER BY ID ASC     ; ";

            string strResult = SQLQuery.FnExecSelectQuery(strQuery, 0);
            string strLine = strResult;
            string strRes = ";";
            int iNbrLine = (strLine.Length - strLine.Replace(strRes, "").Length) / strRes.Length;

            for (int i = 0; i < iNbrLine; i++)
            {
                // Récupération des informations
                string strTemp = strLine.Split(';')[i];
                string strTemp1 = "|";
                int iNbrTemp = (strTemp.Length - strTemp.Replace(strTemp1, "").Length) / strTemp1.Length;
                // Display text is street and number, a comma, then postcode and locality.
                CBChantier.Items.Add(new myCBItem(strTemp.Split('|')[1] + " " + strTemp.Split('|')[2] + ", " + strTemp.Split('|')[3] + " " + strTemp.Split('|')[4], strTemp.Split('|')[0], myBoolParser.Parse(strTemp.Split('|')[5])));
            }
            if (CBChantier.Items.Count > 1)
            {
                CBChantier.SelectedIndex = 1;
                // au chargement, CBChantier_SelectedIndexChanged n'est pas encore attaché : l'ID du chantier choisi est noté ici
                DBIDChantier = ((myCBItem)CBChantier.SelectedItem).getID();
            }
        }

        /// <summary>
        /// Returns DevisMgr's '|'-separated quote string for the current quote ID;
        /// FnLoadFicheFacture reads it by position.
        /// </summary>
        private string FnLoadDevisInfo()
        {
            string returnString;
            returnString = DevisMgr.getDevisInfo(DBIDDevis);
            return returnString;
        }

        /// <summary>
        /// Saves the quote and then the invoice, and closes only when both succeed. A failed quote
        /// save stops the &amp;&amp; chain, so the invoice is not saved and the form stays open.
        /// </summary>
        private void TSBClose_Click(object sender, EventArgs e)
        {
            // Text boxes inside TLPData are cleaned with RemoveWrongChar before saving.
            foreach (Control controle in TLPData.Controls)
            {
                if ((controle.GetType().Name == "myTextBox") && (controle.Text != ""))
                {
                    ((myTextBox)controle).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)controle).Text);
                }
            }

            if (FnSaveDevis(false, false) && FnSaveFacture(false, false))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Checks the site and VAT rate, then inserts the quote when DBIDDevis is empty or updates
        /// it otherwise, returning true on success. The quote doubles as the invoice's header: its
        /// validity dates hold the invoice and due dates, and it is always marked accepted.
        /// </summary>
        private bool FnSaveDevis(bool showPopupOK, bool refreshScreen)
        {
            // On vérifie si le chantier et le régime de TVA sont saisit
            if (CBChantier.Text == "")
            {
                // The blank site entry has empty text, so saving needs a real site selected.
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée. Veuillez vérifier le chantier.",
                                           "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            if (CBRegimeTVAGlobal.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée. Veuillez vérifier le taux de TVA.",
                                           "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }


            DateTime date1 = DTPDateFactureStart.Value;
            DateTime date2 = DTPDateEcheance.Value;
            TimeSpan ts = date2 - date1;
            int differenceInDays = ts.Days;
            int days30 = differenceInDays / 2;

            // Both reminder dates are written as the year-3000 value.
            DateTime Rappel1 = new DateTime(3000, 1, 1);
            DateTime Rappel2 = new DateTime(3000, 1, 1);



            if (DBIDDevis == "") // devis non créé 
            {

                // Création d'un nouveau numéro
                int iAcceptation = 1;
                // The new number comes from RefMgr's sequence for direct invoices.
                ZDevisNr = RefMgr.getNewNumeroDevisForDirectFacture();

                // Unpaid leaves paiement null, and concatenating null into the SQL gives '', so
                // the column receives an empty string instead of a date. The payment date is
                // stored in the quote's DateAcceptation column. The send date follows the same
                // rule, keyed on the year-3000 marker.
                string paiement = null;
                if (CBFactPayee.SelectedIndex == 1)
                {
                    paiement = DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string envoi = null;
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                {
                    envoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }

                // on crée le devis

                String strQueryCreateDevis
                    = "INSERT INTO `DEVIS` (`ID`, `IDClient`, `NumeroDevis`, `DateDebutValidite`, `DateFinValidite`, `RegimeTVA`, `Accepte`, `Attestation6PC`, `Reduction`, " +
                    "`DateInterventionFixee`, " +
                    "`DateIntervention`, `TexteLibre`, `MontantTVAC`, `FactureAcompte`, `FactureIntermediare`, `EnlevClient`, `MontantHTVA`" +
                    ", `DatePremierRappel`, `DateSecondRappel`, `IDAddresseChantier`" +
                    "  , `NumPCReducGlobale`, `ReferenceClient`, `PrintAdrChantier`" +
                    " ,   `PrintCoordonnees`, `DateAcceptation`, `DatePrintEnvoi` " +
                    ") " +
                    "" +
                    "  VALUES (NULL, '" + DBIDClient + "', '" + ZDevisNr + "', '" + DTPDateFactureStart.Value.ToString("yyyy-MM-dd") + "', '" +
                    DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', '" + CBRegimeTVAGlobal.Text + "', '" + iAcceptation +
                    "', '" + myBoolParser.Parse(CKBAttest6pc.Checked) + "', '" + myBoolParser.Parse(CKBReduc.Checked) + "', '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', '" + DTPDateIntervention.Value.ToString("yyyy-MM-dd")
                    + "', '" + TransformToSQLCompatible.RemoveWrongChar(RTBTextLibre.Text) + "', '" + DevisMgr.getMontantDevisTVAC(DBIDDevis).ToString().Replace(',', '.') + "', '0', '0', '" + myBoolParser.Parse(CKBEnlevCli.Checked)
                    + "', '" + MontantDevisHTVA.ToString().Replace(',', '.') + "', '" + Rappel1.ToString("yyyy-MM-dd")
                    + "', '" + Rappel2.ToString("yyyy-MM-dd") + "', '" + DBIDChantier + "','" + NumPCReducGlobale.Value.ToString().Replace(',', '.')
                    + "','" + TransformToSQLCompatible.RemoveWrongChar(TBRefClient.Text) + "' , '" + myBoolParser.Parse(CKBPrintAdrChantier.Checked)
                    + "' , '" + myBoolParser.Parse(CKBPrintCoord.Checked)
                    + "',  '" + paiement + "',  '" + envoi + "'   ); ";

                // A non-negative insert ID counts as success and becomes DBIDDevis, which
                // FnSaveFacture requires. This path shows no confirmation popup even when one is
                // requested.
                int rowid = SQLQuery.FnExecInsertQueryREturnID(strQueryCreateDevis);
                if (rowid >= 0)
                {
                    DBIDDevis = rowid.ToString();
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Erreur durant l'enregistrement",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            else // le devis est déjà créé
            {
                // on le met a jour

                int iAcceptation = 1; // Devis automatiquement accepté

                // The stored quote total is refreshed from DevisMgr before being written back.
                decimal MontantDevisToPutOnFctAcompte = DevisMgr.getMontantDevisTVAC(DBIDDevis);
                MontantDevisTVAC = MontantDevisToPutOnFctAcompte;
                // The advance amount is 30 % of the quote total excluding VAT; for example, 1000
                // gives 300.
                decimal MontantAcompteHTVA = MontantDevisHTVA * 0.3M;
                string MontantDevisTVACOrFctAcompte = MontantDevisToPutOnFctAcompte.ToString().Replace(',', '.');

                string paiement = null;
                if (CBFactPayee.SelectedIndex == 1)
                {
                    paiement = DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string envoi = null;
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                {
                    envoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }

                // Besides the dates and amounts, the update rewrites the quote number and keeps
                // the advance and intermediate flags at 0. It also refreshes the site, reduction,
                // print flags, payment date and send date.
                string strQueryUpdateDevis
                    = "UPDATE `DEVIS` SET `NumeroDevis` = '" + ZDevisNr + "', `DateDebutValidite` = '" + DTPDateFactureStart.Value.ToString("yyyy-MM-dd") + "', `DateFinValidite` = '" + DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', `RegimeTVA` = '" + CBRegimeTVAGlobal.Text +
                    "', `Attestation6PC` = '" + myBoolParser.Parse(CKBAttest6pc.Checked) + "', `Reduction` = '" + myBoolParser.Parse(CKBReduc.Checked) + "', `DateInterventionFixee` = '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', `DateIntervention` = '" + DTPDateIntervention.Value.ToString("yyyy-MM-dd") +
                    "', `TexteLibre` = '" + TransformToSQLCompatible.RemoveWrongChar(RTBTextLibre.Text) + "', `MontantTVAC` = '" + MontantDevisTVACOrFctAcompte + "', `FactureAcompte` = '0', `EnlevClient` = '" + myBoolParser.Parse(CKBEnlevCli.Checked) + "' " +
                    ", `DateInterventionFixee` = '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', `FactureIntermediare` = '0' " +
                    ", `Accepte` = '" + iAcceptation + "', `MontantHTVA` = '" + MontantDevisHTVA.ToString().Replace(',', '.') + "', `DatePremierRappel` = '" + Rappel1.ToString("yyyy-MM-dd") + "', `DateSecondRappel` = '" + Rappel2.ToString("yyyy-MM-dd") + "', `IDAddresseChantier` = '" + DBIDChantier + "' " +
                    ", `MontantAcompteHTVA` = '" + MontantAcompteHTVA + "'   " +
                    ", `NumPCReducGlobale` = '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "' " +
                    ", `ReferenceClient`='" + TransformToSQLCompatible.RemoveWrongChar(TBRefClient.Text) + "'  " +
                    ",  PrintAdrChantier='" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "'    " +
                    ",  PrintCoordonnees='" + myBoolParser.Parse(CKBPrintCoord.Checked) + "' " +
                    ", DateAcceptation='" + paiement + "' " +
                    ",  DatePrintEnvoi='" + envoi + "'     " +
                    "WHERE `DEVIS`.`ID` = '" + DBIDDevis + "' ;";

                // showPopupOK only controls the success message; a failure always shows a message.
                bool result = SQLQuery.FnExecUpdateQuery(strQueryUpdateDevis);
                if (result)
                {
                    if (showPopupOK)
                    {
                        System.Windows.Forms.MessageBox.Show("Modifications enregistrées",
                          "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Les modifications n'ont pas pu être enregistrées",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
        }

        /// <summary>
        /// Once both rows are saved, the quote area and output buttons become available. The client
        /// picker is then locked, because the quote and invoice now belong to that client.
        /// </summary>
        private void TSBSave_Click(object sender, EventArgs e)
        {

            if (FnSaveDevis(true, false) && FnSaveFacture(true, false))
            {
                // On affiche les parties qui était fermé
                BTAddPost.Visible = true;
                TBTotalDevisHTVA.Visible = true;
                TBDevisNRDetails.Visible = true;

                //Une fois le devis enregistré, on bloque le client + chantier pour éviter les modifications malheureuses
                BTAddCli.Enabled = CBClient.Enabled = LBLChoixClient.Enabled = false;
                BTAddCli.Visible = CBClient.Visible = LBLChoixClient.Visible = true;

                this.TSBPreview.Visible = this.TSBPrintFacture.Visible = true;
                this.TSBDelete.Visible = true;
                this.TSBRappel.Visible = true;
                this.TSBMail.Visible = true;

                FnRecalculateMontant();
            }
        }

        /// <summary>
        /// Inserts the invoice when DBIDFacture is empty, otherwise updates it, and returns true on
        /// success. Both client and quote IDs are required, so FnSaveDevis must have run first. The
        /// toolbar buttons are revealed before the save, even if it then fails.
        /// </summary>
        private bool FnSaveFacture(bool showPopupOK, bool refreshScreen)
        {

            if ((DBIDDevis == "") | (DBIDClient == ""))
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée\r\nVeuillez choisir un client et devis",
                    "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
            this.TSBPreview.Visible = this.TSBPrintFacture.Visible = true;
            this.TSBMail.Visible = true;
            this.TSBDelete.Visible = true;
            this.TSBUnlock.Visible = true;

            // on test s'il faut créer la facturé ou la modifier

            if (DBIDFacture == "") // la facture n'a pas encore été créée
            {
                // A fresh invoice number is drawn only on this insert path.
                TBFactureNr.Text = RefMgr.getNewNumeroFacture();

                string paiement = null;
                if (CBFactPayee.SelectedIndex == 1)
                {
                    paiement = DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string envoi = null;
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                {
                    envoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }


                // The new invoice is a full balance invoice, with PCsurTotal 100 and the solde
                // type ID. Amounts come from the fields, which are 0 for a new invoice.
                // MontantDevisTVAC is copied from the quote row by a subquery.
                String strQueryCreateFacture
                        = "INSERT INTO `FACTURE` (`ID`, `IDDevis`, `IDClient`, `NumeroFacture`, `DateFacturation`" +
                          ", `AddrFactRue`, `AddrFactNo`, `AddrFactCP`, `AddrFactLocalite`" +
                          ", `MontantHTVA`, `MontantTVAC`, `Paye`, `TypeFacture`, `DateEcheance`" +
                          ", `PCsurTotal` , `PrintAdrChantier`, `TexteLibre`, `PrintCoordonnees` , `DatePaiement`, `DatePrintEnvoi`, `Reduction`" +
                          ",  `MontantDevisTVAC` " +
                          ") VALUES (NULL, '" + this.DBIDDevis +
                          "', '" + this.DBIDClient
                          + "', '" + this.TBFactureNr.Text
                          + "', '" + this.DTPDateFactureStart.Value.ToString("yyyy-MM-dd")
                          + "', 'Rue Exemple', '1', '0000', 'Exempleville', '"
                          + this.MontantFactureHTVA + "', '" + this.MontantFactureTVAC + "', '"
                          + this.CBFactPayee.SelectedIndex + "', '" + TypeFactureMgr.getTypeFactureSoldeID() + " ', '"
                          + this.DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', '100' , '"
                          + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "', '" + TransformToSQLCompatible.RemoveWrongChar(this.RTBTextLibre.Text) + "', '" + myBoolParser.Parse(CKBPrintCoord.Checked)
                          + "',  '" + paiement + "',  '" + envoi + "',  '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "' "
                          + ",  (SELECT DEVIS.MontantTVAC FROM DEVIS WHERE DEVIS.ID = '" + DBIDDevis + "')  );";

                // After the insert, lines are copied from the quote and the method calls itself.
                // With DBIDFacture now set it takes the update branch once, which refreshes
                // amounts and address, recopies the lines and returns.
                int rowid = SQLQuery.FnExecInsertQueryREturnID(strQueryCreateFacture);
                if (rowid >= 0)
                {
                    DBIDFacture = rowid.ToString();
                    bool result = false;
                    result = FnAddPrestationInFactureAcompteInter(showPopupOK);
                    if (!result)
                    {
                        System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée",
                             "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                        return false;
                    }

                    return FnSaveFacture(false, false);

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
            // La facture a déjà été créée, il faut juste l'update
            else
            {
                // The invoice's own totals are read back into the fields. The UPDATE below,
                // however, writes the quote totals MontantDevisHTVA and MontantDevisTVAC into the
                // invoice's amount columns.
                decimal MontantFactureToPutOnFctSolde = FactureMgr.getMontantFactureTVAC(DBIDFacture);
                MontantFactureHTVA = FactureMgr.getMontantFactureHTVA(DBIDFacture);
                MontantFactureTVAC = MontantFactureToPutOnFctSolde;
                string MontantDevisTVACOrFctSolde = MontantFactureToPutOnFctSolde.ToString().Replace(',', '.');

                string paiement = null;
                if (CBFactPayee.SelectedIndex == 1)
                {
                    paiement = DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string envoi = null;
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                {
                    envoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }

                // On every save, subqueries copy the billing address from the current CLIENT row.
                string strQueryUpdateSolde = "UPDATE `FACTURE` SET `DateFacturation` = '" + DTPDateFactureStart.Value.ToString("yyyy-MM-dd")
                    + "', `AddrFactRue` = ( SELECT AdrFactRue FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ) , `AddrFactNo` = ( SELECT AdrFactNo FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), `AddrFactCP` = ( SELECT AdrFactCP FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), `AddrFactLocalite` = ( SELECT AdrFactLoc FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), `MontantHTVA` = '" + MontantDevisHTVA.ToString().Replace(",", ".") + "', `MontantTVAC` = '" + MontantDevisTVAC.ToString().Replace(",", ".") + "', `Paye` = '" + CBFactPayee.SelectedIndex + "', `TypeFacture` = '"
                    + TypeFactureMgr.getTypeFactureSoldeID() + "', `DateEcheance` = '" + DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', `PCsurTotal` = '100' ,  PrintAdrChantier='" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "'  " +
                    " , TexteLibre='" + TransformToSQLCompatible.RemoveWrongChar(RTBTextLibre.Text) + "' ,  PrintCoordonnees='" + myBoolParser.Parse(CKBPrintCoord.Checked) + "' ,  DatePaiement='" + paiement + "' ,  DatePrintEnvoi='" + envoi + "' " +
                    ", `Reduction` = '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "'   WHERE `FACTURE`.`ID` = '" + DBIDFacture + "'";

                bool result = SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde);

                if (result)
                {
                    // A locked invoice keeps its header changes, but its lines are not recopied,
                    // and the message says so.
                    if (!FactureMgr.getLocked(DBIDFacture))
                    {

                        // Lines are recopied from the quote; the view is rebuilt only when
                        // refreshScreen is set.
                        if (FnUpdateFacturePoste__MAT_MO(showPopupOK, refreshScreen))
                        {
                            if (showPopupOK)
                            {
                                System.Windows.Forms.MessageBox.Show("Modifications enregistrées",
                              "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                            }
                            return true;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("Les modifications n'ont pas pu être enregistrées",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        if (showPopupOK)
                        {
                            System.Windows.Forms.MessageBox.Show("Modifications enregistrées, facture non modifiée car figée",
                                  "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                        }
                        return true;
                    }

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Les modifications n'ont pas pu être enregistrées",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                    return false;
                }
            }
        }

        /// <summary>
        /// Recopies an invoice's lines from the quote. All its material and labour line rows are
        /// deleted, then FnAddPrestationInFactureAcompteInter inserts them again. Invoice poste
        /// rows are not deleted; the copy reuses them. With refreshScreen, the view is cleared
        /// before and rebuilt after. Returns true when both deletes succeed, whatever the copy
        /// returns.
        /// </summary>
        private bool FnUpdateFacturePoste__MAT_MO(bool showPopupOK, bool refreshScreen)
        {
            if (refreshScreen)
            {
                this.ClearDevisView();
            }
            // on supprime tous les postes pour cette facture et réinsert sur base du devis
            string strDeleteFactPrestMatPoste = "DELETE FROM `DEVIS_POSTE_PREST_MAT_FACTURE` WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "' ; ";
            string strDeleteFactPrestMOPoste = "DELETE FROM `DEVIS_POSTE_PREST_MO_FACTURE` WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "' ; ";
            if (SQLQuery.FnExecDeleteQuery(strDeleteFactPrestMatPoste) && SQLQuery.FnExecDeleteQuery(strDeleteFactPrestMOPoste))
            {
                this.FnAddPrestationInFactureAcompteInter(showPopupOK);
                if (refreshScreen)
                {
                    this.refreshDevisView();
                }
                return true;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée.",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }
        }

        /// <summary>
        /// Copies every poste of the quote into the invoice. Each poste gets a DEVIS_POSTE_FACTURE
        /// row, created when missing, and each prestation gets a material or labour line row at 100
        /// %. Correlated UPDATEs then fill in the copied names, units, order, quantities, prices,
        /// VAT and amounts. Returns false only when no invoice exists yet.
        /// </summary>
        private bool FnAddPrestationInFactureAcompteInter(bool showPopupOK)
        {
            if (DBIDFacture == "")
            {
                return false;
            }
            String strQueryPoste = "";
            String strQueryPrestMat = "";
            string strResult = "";
            string strResult1 = "";
            String strDelimiter = ";";
            decimal pourcent = 100;

            // On va sélectionner et traiter tous les postes de ce devis
            strQueryPoste = "select DEVIS_POSTE.ID FROM DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + DBIDDevis + "' ;";
            // The single-column result keeps a '|' after each field, so removing it leaves IDs
            // each followed by ';'. For example, "12|;15|;" becomes "12;15;", which counts 2 and
            // splits into 12 and 15.
            string resultPoste = SQLQuery.FnExecSelectQuery(strQueryPoste).Replace("|", "");
            int result_count = (resultPoste.Length - resultPoste.Replace(strDelimiter, "").Length) / strDelimiter.Length;

            for (int i = 0; i < result_count; i++)
            {
                string idDevisPoste = resultPoste.Split(';')[i];
                int idDevisPosteFact = 0;

                // On créé le poste dans la facture s'il n'existe pas
                strQueryPoste =
               "SELECT COUNT(*) FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + idDevisPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                // A poste already copied for this invoice is reused, so repeated saves do not
                // duplicate invoice postes.
                int count = SQLQuery.FnExecSelectCount(strQueryPoste);

                if (count == 0)
                {
                    // The INSERT ... SELECT copies the poste's own columns. IDFacture is then set
                    // by a separate UPDATE on the returned row ID.
                    strQueryPoste =
                "INSERT INTO `DEVIS_POSTE_FACTURE` (`IDDevisPoste`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture` " +
                ", `PosteOptionOrdre`) SELECT DEVIS_POSTE.ID, DEVIS_POSTE.Libelle, DEVIS_POSTE.Description, DEVIS_POSTE.DescriptionDevis, DEVIS_POSTE.DescriptionFacture, DEVIS_POSTE.ShowDescriptionFacture, DEVIS_POSTE.PosteOptionOrdre FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID='" + idDevisPoste + "' ;";

                    idDevisPosteFact = SQLQuery.FnExecInsertQueryREturnID(strQueryPoste);
                    strQueryPoste = ("UPDATE `DEVIS_POSTE_FACTURE` SET `IDFacture` = '" + DBIDFacture + "' WHERE `DEVIS_POSTE_FACTURE`.`ID` = '" + idDevisPosteFact + "';");
                    SQLQuery.FnExecUpdateQuery(strQueryPoste);
                }
                else
                {
                    strQueryPrestMat =
                     "SELECT ID FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + idDevisPoste + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                    string strResultsPoste = SQLQuery.FnExecSelectIDQuery(strQueryPrestMat);

                    // The existing invoice poste ID is parsed from FnExecSelectIDQuery's text
                    // result.
                    idDevisPosteFact = int.Parse(strResultsPoste);
                }

                // On récupère tous les matériaux dans devis_poste_MAT

                strQueryPrestMat =
                    "SELECT DEVIS_POSTE_PREST_MAT.ID as idPrest" +
                    " from DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.IDPoste =  '" + idDevisPoste + "';";

                strResult = SQLQuery.FnExecSelectQuery(strQueryPrestMat, 0);
                strResult = strResult.Replace("|", "");
                int prest_count = (strResult.Length - strResult.Replace(strDelimiter, "").Length) / strDelimiter.Length;

                // Pour tous les matériaux de devis_poste_mat, on l'ajoute à la facture
                String strQueryPrestMatFact
                    = "INSERT INTO `DEVIS_POSTE_PREST_MAT_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";

                // All material lines of the poste go into one multi-row INSERT with Montant 0 and
                // the invoice poste ID. The statement runs only when the poste has at least one
                // material line.
                for (int j = 0; j < prest_count; j++)
                {
                    if (j != 0)
                    {
                        strQueryPrestMatFact += " , ";
                    }
                    string id = strResult.Split(';')[j];
                    strQueryPrestMatFact +=
                        " ( NULL, '" + DBIDFacture + "', '" + id + "', '" + pourcent + "', '0' , '" + idDevisPosteFact + "') ";
                }

                strQueryPrestMatFact += " ; ";

                // on boucle le processus d'update pour chaque prestation {mat} de ce poste
                strResult1 = "";
                if (prest_count > 0)
                {
                    SQLQuery.FnExecInsertQuery(strQueryPrestMatFact);

                    // These UPDATEs cover every material line of the invoice, not just this poste.
                    // Each pass over a later poste therefore rewrites earlier rows with the same
                    // values.
                    strResult1 = "UPDATE " +
                     "DEVIS_POSTE_PREST_MAT_FACTURE SET " +
                     "`Marque` =(SELECT Marque FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                     "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation " +
                     "), " +
                     "`Description` =(SELECT Description FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                     "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation), " +
                     "`Code` =(SELECT Code FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                     "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                     "   `ReferenceFournisseur` =(SELECT ReferenceFournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                     "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ),  " +
                    "`Fournisseur` =(SELECT Fournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                    "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                    "        , `LibMat` =(SELECT Libelle FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                    "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) , " +
                    "`LibelleUnite` =(SELECT TYPE_UNITE_MATERIAUX.Libelle FROM TYPE_UNITE_MATERIAUX, MATERIAUX,DEVIS_POSTE_PREST_MAT WHERE TYPE_UNITE_MATERIAUX.ID= MATERIAUX.IDTypeUnite " +
                    "AND MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
                    "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation )  " +
                     ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MAT.PrestationOrdre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                    "            WHERE " +
                    "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";
                    SQLQuery.FnExecUpdateQuery(strResult1);

                    strResult1 = "UPDATE " +
                   "DEVIS_POSTE_PREST_MAT_FACTURE SET " +
                   "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                   "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                   "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation) " +
                   " " +
                   ",`TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                   " WHERE " +
                   "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";
                    SQLQuery.FnExecUpdateQuery(strResult1);

                    // Montant = price × quantity × (100 − reduction)/100 × percent/100. For
                    // example, 50 × 4 with a 10 % reduction at 100 % gives 180.
                    strResult1 =
                        "UPDATE " +
                        "`DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                        "`Montant` = (" +
                            "SELECT DEVIS_POSTE_PREST_MAT.PrixVente*DEVIS_POSTE_PREST_MAT.Nombre* " +
                            "(( 100-DEVIS_POSTE_PREST_MAT.Reduction) /100) * DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent/100 FROM DEVIS_POSTE_PREST_MAT " +
                            "WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation " +
                        ") " +
                        "WHERE " +
                        "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";

                    SQLQuery.FnExecUpdateQuery(strResult1);
                }

                // on récupère toute la main d'oeuvre dans devis_poste_MO
                strQueryPrestMat =
                    "SELECT DEVIS_POSTE_PREST_MO.ID as idPrest" +
                    " from DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.IDPoste =  '" + idDevisPoste + "';";

                strResult = SQLQuery.FnExecSelectQuery(strQueryPrestMat, 0);
                strResult = strResult.Replace("|", "");
                prest_count = (strResult.Length - strResult.Replace(strDelimiter, "").Length) / strDelimiter.Length;

                // Pour toute la main d'oeuvre de devis_poste_mo, on l'ajoute à la facture
                strQueryPrestMatFact
                    = "INSERT INTO `DEVIS_POSTE_PREST_MO_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";
                for (int j = 0; j < prest_count; j++)
                {
                    if (j != 0)
                    {
                        strQueryPrestMatFact += " , ";
                    }

                    strQueryPrestMatFact +=
                        " ( NULL, '" + DBIDFacture + "', '" + strResult.Split(';')[j] + "', '" + pourcent + "', '0' , '" + idDevisPosteFact + "') ";
                }
                strQueryPrestMatFact += " ; ";
                // Labour lines follow the same pattern. Their UPDATEs run even when this poste has
                // none, again over the whole invoice.
                if (prest_count > 0)
                {
                    SQLQuery.FnExecInsertQuery(strQueryPrestMatFact);
                }
                // on boucle le processus d'update pour chaque prestation {mo} de ce poste
                strResult1 =
                    "UPDATE " +
                    "DEVIS_POSTE_PREST_MO_FACTURE SET " +

                    "     `LibMO` =(SELECT Libelle FROM MAINOEUVRE, DEVIS_POSTE_PREST_MO WHERE MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO " +
                    "AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation " +
                    ") , " +
                     "`LibelleUnite` =(SELECT TYPE_UNITE_MAINOEUVRE.Libelle FROM TYPE_UNITE_MAINOEUVRE, MAINOEUVRE,DEVIS_POSTE_PREST_MO WHERE TYPE_UNITE_MAINOEUVRE.ID= MAINOEUVRE.IDTypeUnite " +
                     "AND MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO " +
                     "AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation )   " +
                     ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MO.PrestationOrdre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    "            WHERE " +
                    "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";
                SQLQuery.FnExecUpdateQuery(strResult1);

                strResult1 = "UPDATE " +
                 "DEVIS_POSTE_PREST_MO_FACTURE SET " +
                 "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                 "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                 "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation) " +
                 ",`TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +

                 " WHERE " +
                 "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";
                SQLQuery.FnExecUpdateQuery(strResult1);

                strResult1 =
                   "UPDATE " +
                   "`DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                   "`Montant` = (" +
                       "SELECT DEVIS_POSTE_PREST_MO.PrixVente*DEVIS_POSTE_PREST_MO.Nombre*  " +
                       "(( 100-DEVIS_POSTE_PREST_MO.Reduction) /100) * DEVIS_POSTE_PREST_MO_FACTURE.Pourcent/100 FROM DEVIS_POSTE_PREST_MO " +
                       "WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation " +
                   ") " +
                   "WHERE " +
                   "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";

                SQLQuery.FnExecUpdateQuery(strResult1);
            }


            return true;
        }

        /// <summary>
        /// Builds balance lines for the whole quote in one pass. Every material and labour
        /// prestation of all quote postes gets an invoice line at 100 %, and UPDATEs fill in
        /// details and amounts. Each line's Montant is then replaced by the prestation's full
        /// amount minus what non-balance invoices already billed. Any failed step returns false.
        /// These lines carry no IDPosteFacture.
        /// </summary>
        private bool FnAddPrestationInFactureSolde(bool showPopupOK)
        {
            decimal pourcent = 100;
            string strQueryInsert = string.Empty;
            // on récupère tous les matériaux du devis

            string strQueryPrestMat =
                "SELECT DEVIS_POSTE_PREST_MAT.ID as idPrest" +
                " from DEVIS_POSTE_PREST_MAT, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MAT.IDPoste = DEVIS_POSTE.ID AND DEVIS_POSTE.IDDevis = '" + DBIDDevis + "' ;";

            string resultPoste = SQLQuery.FnExecSelectQuery(strQueryPrestMat, 0);
            resultPoste = resultPoste.Replace("|", "");
            string strResult1 = resultPoste;
            string strDelimiter = ";";
            int result_count = (strResult1.Length - strResult1.Replace(strDelimiter, "").Length) / strDelimiter.Length;

            // Pour tous les matériaux de devis_poste_mat, on l'ajoute à la facture
            strQueryInsert
                = "INSERT INTO `DEVIS_POSTE_PREST_MAT_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`) VALUES ";
            for (int j = 0; j < result_count; j++)
            {
                if (j != 0)
                {
                    strQueryInsert += " , ";
                }

                strQueryInsert +=
                    " ( NULL, '" + DBIDFacture + "', '" + strResult1.Split(';')[j] + "', '" + pourcent + "', '0' ) ";
            }
            strQueryInsert += " ; ";
            // An empty ID list counts as success without running the INSERT, whose VALUES list
            // would otherwise be empty.
            if (!((result_count == 0) || SQLQuery.FnExecInsertQuery(strQueryInsert)))
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée",
                       "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            // on met à jour les informations des prestations {mat} de la facture
            string strQueryUpdateSolde = "UPDATE " +
             "DEVIS_POSTE_PREST_MAT_FACTURE SET " +
             "`Marque` =(SELECT Marque FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
             "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation " +
             "), " +
             "`Description` =(SELECT Description FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
             "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation), " +
             "`Code` =(SELECT Code FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
             "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
             "   `ReferenceFournisseur` =(SELECT ReferenceFournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
             "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ),  " +
            "`Fournisseur` =(SELECT Fournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
            "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
            "        , `LibMat` =(SELECT Libelle FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
            "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) , " +
            "`LibelleUnite` =(SELECT TYPE_UNITE_MATERIAUX.Libelle FROM TYPE_UNITE_MATERIAUX, MATERIAUX,DEVIS_POSTE_PREST_MAT WHERE TYPE_UNITE_MATERIAUX.ID= MATERIAUX.IDTypeUnite " +
            "AND MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux " +
            "AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation )  " +
            "            WHERE " +
            "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            strQueryUpdateSolde = "UPDATE " +
               "DEVIS_POSTE_PREST_MAT_FACTURE SET " +
               "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
               "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
               "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation) " +
               " WHERE " +
               "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            strQueryUpdateSolde =
                "UPDATE " +
                "`DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                "`Montant` = ( " +
                    "SELECT DEVIS_POSTE_PREST_MAT.PrixVente*DEVIS_POSTE_PREST_MAT.Nombre* " +
                    "(( 100-DEVIS_POSTE_PREST_MAT.Reduction) /100) " +
                    "* DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent/100 FROM DEVIS_POSTE_PREST_MAT " +
                    "WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation " +
                ") " +
                "WHERE " +
                "`DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            // montant à facturer en solde = montant total - montant déjà facturé
            resultPoste = FactureMgr.getPrestationIDPerFactureMAT(DBIDFacture);
            strResult1 = resultPoste;
            result_count = (strResult1.Length - resultPoste.Replace(strDelimiter, "").Length) / strDelimiter.Length;

            for (int i = 0; i < result_count; i++)
            {
                // Each row of this result holds the invoice line ID in field 0 and the prestation
                // ID in field 1.
                int Id_FMAT = int.Parse(strResult1.Split(';')[i].Split('|')[0]);
                string idMAT = strResult1.Split(';')[i].Split('|')[1];

                decimal qtePrice = (FactureMgr.getMontantTotalForPrestationMAT(idMAT)
                    - FactureMgr.getMontantFactureForPrestationNoSoldeMAT(idMAT));

                strQueryUpdateSolde = "UPDATE `DEVIS_POSTE_PREST_MAT_FACTURE` SET `Montant` = '" + qtePrice.ToString().Replace(",", ".") + "' WHERE DEVIS_POSTE_PREST_MAT_FACTURE.ID='" + Id_FMAT + "'";

                if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
                {
                    return false;
                }
            }

            // même traitement pour la main d'oeuvre
            strQueryInsert = string.Empty;

            strQueryPrestMat =
            "SELECT DEVIS_POSTE_PREST_MO.ID as idPrest" +
            " from DEVIS_POSTE_PREST_MO, DEVIS_POSTE WHERE DEVIS_POSTE_PREST_MO.IDPoste = DEVIS_POSTE.ID AND DEVIS_POSTE.IDDevis = '" + DBIDDevis + "' ;";

            resultPoste = SQLQuery.FnExecSelectQuery(strQueryPrestMat, 0);
            resultPoste = resultPoste.Replace("|", "");
            strResult1 = resultPoste;
            result_count = (strResult1.Length - resultPoste.Replace(strDelimiter, "").Length) / strDelimiter.Length;

            // Pour toute la main d'oeuvre de devis_poste_mo, on l'ajoute à la facture
            strQueryInsert
                = "INSERT INTO `DEVIS_POSTE_PREST_MO_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`) VALUES ";
            for (int j = 0; j < result_count; j++)
            {
                if (j != 0)
                {
                    strQueryInsert += " , ";
                }

                strQueryInsert +=
                    " ( NULL, '" + DBIDFacture + "', '" + strResult1.Split(';')[j] + "', '" + pourcent + "', '0' ) ";
            }
            strQueryInsert += " ; ";
            if (!((result_count == 0) || SQLQuery.FnExecInsertQuery(strQueryInsert)))
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être enregistrée",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return false;
            }

            strQueryUpdateSolde = "UPDATE " +
             "DEVIS_POSTE_PREST_MO_FACTURE SET " +

             "     `LibMO` =(SELECT Libelle FROM MAINOEUVRE, DEVIS_POSTE_PREST_MO WHERE MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO " +
             "AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation " +
             ") , " +
              "`LibelleUnite` =(SELECT TYPE_UNITE_MAINOEUVRE.Libelle FROM TYPE_UNITE_MAINOEUVRE, MAINOEUVRE,DEVIS_POSTE_PREST_MO WHERE TYPE_UNITE_MAINOEUVRE.ID= MAINOEUVRE.IDTypeUnite " +
              "AND MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO " +
              "AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation )  " +
             "            WHERE " +
             "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            strQueryUpdateSolde = "UPDATE " +
               "DEVIS_POSTE_PREST_MO_FACTURE SET " +
               "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
               "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
               "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation) " +
               " WHERE " +
               "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            strQueryUpdateSolde =
                "UPDATE " +
                "`DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                "`Montant` = ( " +
                    "SELECT DEVIS_POSTE_PREST_MO.PrixVente*DEVIS_POSTE_PREST_MO.Nombre* " +
                    "(( 100-DEVIS_POSTE_PREST_MO.Reduction) /100) " +
                    "* DEVIS_POSTE_PREST_MO_FACTURE.Pourcent/100 FROM DEVIS_POSTE_PREST_MO " +
                    "WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation " +
                ") " +
                "WHERE " +
                "`DEVIS_POSTE_PREST_MO_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";
            if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
            {
                return false;
            }

            resultPoste = FactureMgr.getPrestationIDPerFactureMO(DBIDFacture);
            strResult1 = resultPoste;
            result_count = (strResult1.Length - resultPoste.Replace(strDelimiter, "").Length) / strDelimiter.Length;

            for (int i = 0; i < result_count; i++)
            {
                int Id_FMO = int.Parse(strResult1.Split(';')[i].Split('|')[0]);
                string idMO = strResult1.Split(';')[i].Split('|')[1];

                decimal qtePrice = (FactureMgr.getMontantTotalForPrestationMO(idMO)
                    - FactureMgr.getMontantFactureForPrestationNoSoldeMO(idMO));

                strQueryUpdateSolde = "UPDATE `DEVIS_POSTE_PREST_MO_FACTURE` SET `Montant` = '" + qtePrice.ToString().Replace(",", ".") + "' WHERE DEVIS_POSTE_PREST_MO_FACTURE.ID='" + Id_FMO + "'";

                if (!SQLQuery.FnExecUpdateQuery(strQueryUpdateSolde))
                {
                    return false;
                }
            }

            if (showPopupOK)
            {
                System.Windows.Forms.MessageBox.Show("Facture enregistrée",
                "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }

            return true;
        }

        /// <summary>
        /// Deletes the invoice and its quote. It refuses when no client is known, when the invoice
        /// is locked, or when it is not the invoice with the highest ID, so only the latest invoice
        /// can be removed. The stripped single-value result, e.g. "42|;" becoming "42", is compared
        /// with DBIDFacture as text.
        /// </summary>
        private void TSBDelete_Click(object sender, EventArgs e)
        {

            if (DBIDClient == "")
            {
                return;
            }
            // On vérifie si l'élément n'est pas gelé pour suppression
            if (FactureMgr.getLocked(DBIDFacture))
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être supprimée.\r\nLa facture est figée.",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            // On vérifie que l'élément est bien le dernier en date
            if (DBIDFacture != SQLQuery.FnExecSelectQuery("SELECT ID FROM FACTURE ORDER BY ID DESC LIMIT 1;", 0).Replace("|", "").Replace(";", ""))
            {
                System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être supprimée.\r\nSeule la dernière facture peut être supprimée.",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            DialogResult iExit = MessageBox.Show("Confirmer la suppression ?",
                                              "Confirmation",
                                              MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iExit == DialogResult.Yes)
            {
                // The invoice row is deleted first and the quote row after it. Both success and
                // failure end by closing the form.
                bool result = SQLQuery.FnExecDeleteQuery(
                    "DELETE FROM `FACTURE` WHERE `FACTURE`.`ID` = '" + DBIDFacture + "';"
                    );
                if (result)
                {
                    result = SQLQuery.FnExecDeleteQuery(
                        "DELETE FROM `DEVIS` WHERE `DEVIS`.`ID` = '" + DBIDDevis + "';"
                        );
                    this.Close();

                    System.Windows.Forms.MessageBox.Show("Facture supprimée",
                    "Information", System.Windows.Forms.MessageBoxButtons.OK,
                    System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("La facture n'a pas pu être supprimée",
                   "Attention", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                }
                this.Close();
            }
        }

        /// <summary>
        /// Hands the history listing as text to TransformToExcel in the start-up folder. The file
        /// name is built from the current time in 12-hour format plus a fixed suffix.
        /// </summary>
        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string strPath = Application.StartupPath;
            string strFileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
            string strValue = FnGenerateListingListDevis();
            new TransformToExcel(strPath, strFileName, strValue, false, true, 2, true);
        }

        /// <summary>
        /// Builds a plain-text listing of the history grid: a title underlined with dashes, one
        /// header line of visible column titles, then one line per row. Column 0 and hidden columns
        /// are skipped, and colons are replaced by spaces. Each value is padded to 27 characters
        /// before its " : " separator. With no rows, only the title is returned.
        /// </summary>
        private string FnGenerateListingListDevis()
        {
            string strValue = string.Empty;
            string strTitle = string.Empty;
            string strTitleUnderline = string.Empty;

            Label LBLPrint = new Label();
            LBLPrint.Text = "\r\n\r\nListe des Devis";
            strValue += LBLPrint.Text;
            strValue += "\r\n" + "--------" + "".PadRight(LBLPrint.Text.Length, '-');

            for (int i = 0; i < DGVListObjHistoricFactures.Rows.Count; i++)
            {
                strValue += "\r\n";
                // The header loop runs only for the first row, because its condition includes i ==
                // 0.
                for (int j = 1; ((i == 0) && (j < DGVListObjHistoricFactures.Columns.Count)); j++)
                {
                    if (DGVListObjHistoricFactures.Columns[j].Visible)
                    {
                        strTitle += DGVListObjHistoricFactures.Columns[j].HeaderText.Replace(":", " ").PadRight(27) + " : ";
                    }
                }

                if (i == 0)
                {
                    strValue += "\r\n";
                    strValue += strTitle + "\r\n";
                    strValue += "-".PadRight(strTitle.Length, '-') + "\r\n";
                }

                for (int j = 1; j < DGVListObjHistoricFactures.Columns.Count; j++)
                {
                    if (DGVListObjHistoricFactures.Columns[j].Visible)
                    {
                        strValue += Convert.ToString(DGVListObjHistoricFactures.Rows[i].Cells[j].Value).Replace(":", " ").PadRight(27) + " : ";
                    }
                }
            }
            return strValue;
        }

        /// <summary>
        /// Formats a poste grid as fixed-width text. If any row has an empty LibVisibleDevis, the
        /// whole table is left out and an empty string returned. If any row has an empty
        /// PrixVisibleDevis, only columns 2 to 4 are kept. The reduction column appears only when
        /// some row has a reduction. Each cell gets its unit suffix, is padded and cut to the
        /// column width, and is followed by " :".
        /// </summary>
        private string FnGenerateListingListPostesOptions(DataGridView DGV, bool printHeader)
        {

            string strValue = string.Empty;
            string strTitle = string.Empty;
            string strTitleUnderline = string.Empty;
            // LIBELLé et mont ahtva seulement si vide
            // prix et lib+nbr seulement s'ils remplis

            // On définit le rang de la table DGV ou se trouve les colonnes importantes
            int rang = 1;

            // On réinitialise
            int[] colText = new int[20];

            // Initialisation des index de longeur des éléments d'affichage du DGV
            colText[rang] = 3;

            // Widths and suffixes are indexed by column position, so a later entry overwrites an
            // earlier one when two index fields point at the same column. After a refill, pcTVA is
            // column 8, the same as indexMTVA, so that column ends with width 5 and suffix %.
            colText[indexLib] = 20;
            colText[indexNbr] = 3;
            colText[indexTypeUnit] = 4;
            colText[indexPrixVente] = 8;
            colText[indexReduc] = 3;
            colText[indexMTVA] = 8;
            colText[indexMHTVA] = 8;
            colText[indexPCTVA] = 5;
            colText[indexMTVAC] = 8;

            // On redéfinit les colonnes à ignorer
            string[] IIP = new string[20];
            IIP[rang] = " ";

            IIP[indexLib] = " ";
            IIP[indexNbr] = " ";
            IIP[indexTypeUnit] = " ";
            IIP[indexPrixVente] = "€";
            IIP[indexReduc] = "%";
            IIP[indexMTVA] = "€";
            IIP[indexMHTVA] = "€";
            IIP[indexPCTVA] = "%";
            IIP[indexMTVAC] = "€";

            bool pasvide = true;
            bool pasvideprix = true;

            bool reduc0 = false;

            // This first pass only sets the two visibility flags. The inner loops run once each,
            // at the flag column.
            for (int i = 0; ((i < DGV.Rows.Count) && (pasvide != false)); i++)
            {
                for (int j = indexLibVisibleDevis; ((j == indexLibVisibleDevis) && (pasvide != false)); j++)
                {
                    if (DGV.Rows[i].Cells[indexLibVisibleDevis].Value.ToString() == "")
                    {
                        pasvideprix = false;
                        pasvide = false;
                    }
                }

                for (int j = indexPrixVisibleDevis; ((j == indexPrixVisibleDevis) && (pasvide != false) && (pasvideprix)); j++)
                {
                    if (DGV.Rows[i].Cells[indexPrixVisibleDevis].Value.ToString() == "")
                    {
                        pasvideprix = false;
                    }
                }
            }

            // reduc0 becomes true at the first row with any reduction text, which puts the
            // reduction column in the output.
            for (int i = 0; ((i < DGV.Rows.Count) && (reduc0 == false)); i++)
            {
                for (int j = indexReduc; ((j == indexReduc) && (reduc0 == false)); j++)
                {
                    if (DGV.Rows[i].Cells[indexReduc].Value.ToString() != "")
                    {
                        reduc0 = true;
                    }
                }
            }
            // on affiche si le libvisible est remplis
            // on affiche si le prixvisible est remplis
            // on affiche si pas d'index dans la liste des index non pris en compte
            // on affiche la colonne reduc si une des lignes de la colonne est diff


            for (int i = 0; ((i < DGV.Rows.Count) && (pasvide != false)); i++)
            {
                for (int j = 1; ((i == 0) && (j < DGV.Columns.Count)); j++)
                {
                    if (pasvideprix)
                    {
                        if (DGV.Columns[j].Visible)
                        {
                            // In full mode the listed columns are 2 to 8 plus 11 and 12; in
                            // reduced mode they are 2 to 4.
                            if (((j >= 2) && (j <= 8)) || (j == 11 || j == 12))
                            {
                                if ((((j == indexReduc) && (reduc0 != false)) || (j != indexReduc)))
                                {
                                    strTitle += DGV.Columns[j].HeaderText.Replace(":", " ").PadRight(colText[j]).Substring(0, colText[j]) + " :";
                                }
                            }
                        }
                    }
                    else if (DGV.Columns[j].Visible)
                    {
                        if ((j >= 2) && (j <= 4))
                        {
                            if ((((j == indexReduc) && (reduc0 != false)) || (j != indexReduc)))
                            {
                                strTitle += DGV.Columns[j].HeaderText.Replace(":", " ").PadRight(colText[j]).Substring(0, colText[j]) + " :";
                            }
                        }
                    }
                }
                if (i == 0)
                {
                    strValue += strTitle;
                }

                if (pasvide)
                {
                    strValue += "\r";
                }

                for (int j = 1; ((pasvide) && (j < DGV.Columns.Count)); j++)
                {
                    if (DGV.Columns[j].Visible)
                    {
                        if (((j >= 2) && (j <= 8)) || (j == 11 || j == 12))
                        {
                            if (pasvide)
                            {
                                if (pasvideprix)
                                {
                                    if ((((j == indexReduc) && (reduc0 != false)) || (j != indexReduc)))
                                    {
                                        // For example, "12,50" in a width-8 € column becomes
                                        // "12,50€" padded to eight characters, then followed by "
                                        // :".
                                        strValue += ((DGV.Rows[i].Cells[j].Value.ToString().Replace(":", " ")) + IIP[j]).PadRight(colText[j]).Substring(0, colText[j]) + " :";
                                    }
                                }
                                else
                                {
                                    if ((j != 11) && (j != 12) && (j >= 2) && (j <= 4))
                                    {
                                        strValue += ((DGV.Rows[i].Cells[j].Value.ToString().Replace(":", " ")) + IIP[j]).PadRight(colText[j]).Substring(0, colText[j]) + " :";
                                    }
                                }
                            }
                        }
                    }
                }

            }

            return strValue;
        }

        /// <summary>
        /// Shows the fiche listing in an FrmListing dialog.
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e)
        {

            string strValue = FnGenerateListingFiche();
            FrmListing frm = new FrmListing(strValue, false);

            frm.ShowDialog();
        }

        /// <summary>
        /// Lists the labelled controls of TLPData; each label opens a new line padded to 40 and
        /// becomes the current title. Check boxes print OUI or NON, and other non-button controls
        /// with text add their value after " : ". Values equal to the title, containing 2999, or
        /// equal to 0,00 are left blank. Text with colons keeps only the parts after the first
        /// colon, e.g. "TOTAL:123" gives "123 ". The history listing follows.
        /// </summary>
        private string FnGenerateListingFiche()
        {
            string strValue = string.Empty;
            string strTitle = string.Empty;

            strValue += "Fiche Client ";
            strValue += "\r\n" + "--------" + "".PadRight("Fiche Client ".Length, '-');
            foreach (Control controle in TLPData.Controls)
            {
                // The label and text box at indexID are never listed.
                if ((controle != LBLData[indexID]) && (controle != TBData[indexID]) && controle.Visible)
                {
                    if ((controle.GetType().Name.ToString() == "myLabel") && (controle.Text != ""))
                    {
                        strValue += "\r\n" + controle.Text.PadRight(40);
                        strTitle = controle.Text;
                    }
                    else if ((controle.GetType().Name == "myCheckBox") || (controle.GetType().Name == "CheckBox"))
                    {
                        strValue += "\r\n" + controle.Text.PadRight(25) + " : ";
                        if (((CheckBox)controle).Checked)
                        {
                            strValue += "OUI";
                        }
                        else
                        {
                            strValue += "NON";
                        }
                    }
                    else if (((controle.GetType().Name.ToString() != "Button") && (controle.Text != "")))
                    {
                        strValue += " : ";
                        if ((strTitle != controle.Text) && (!controle.Text.Contains("2999")) && (controle.Text != "0,00"))
                        {
                            string temp = string.Empty;
                            if (controle.Text.Contains(':'))
                            {
                                for (int i = 1; i < controle.Text.Split(':').Count(); i++)
                                {
                                    temp += controle.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                temp = controle.Text;
                            }
                            if (temp != strTitle)
                            {
                                strValue += temp;
                            }
                        }
                    }
                }
            }

            strValue += FnGenerateListingListDevis();

            return strValue;
        }

        private void BTAddDevis_Click(object sender, EventArgs e)
        {
        }

        private void BTAddFacture_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the form without saving.
        /// </summary>
        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the poste editor for the current quote in poste mode (true, false) and rebuilds
        /// the view after it closes.
        /// </summary>
        private void TSBAddPoste_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(DBIDDevis, true, false);
            frm.ShowDialog();
            this.refreshDevisView();
        }

        /// <summary>
        /// Same editor in option mode (false, true), followed by a rebuild of the view.
        /// </summary>
        private void TSBAddOption_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(DBIDDevis, false, true);
            frm.ShowDialog();
            this.refreshDevisView();
        }

        /// <summary>
        /// Wired to the AJOUT POSTE button; makes the same call as TSBAddPoste_Click.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(DBIDDevis, true, false);
            frm.ShowDialog();
            this.refreshDevisView();
        }

        private void BTAddOpt_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(DBIDDevis, false, true);
            frm.ShowDialog();
            this.refreshDevisView();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("result:" + DevisMgr.getMontantDevisHTVA(DBIDDevis));
        }

        /// <summary>
        /// Index 0 is either the blank entry or, when the client is fixed, its only entry, and
        /// selecting it does nothing. A real choice switches the client, reloads its sites and
        /// loads the fiche for it.
        /// </summary>
        private void CBClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBClient.SelectedIndex != 0 && CBClient.SelectedItem != null)
            {
                DBIDClient = ((myCBItem)CBClient.SelectedItem).getID();
                FnLoadChantier();
                FnLoadFicheFacture();
            }
        }

        /// <summary>
        /// Locks the invoice form by matching controls in TLPDataDevis on their lower-cased full
        /// type name. Buttons, plain text boxes, combos, numeric boxes, date pickers and check
        /// boxes are disabled or made read-only. The paid combo and payment date are left as they
        /// are, so payment status can still change on a locked invoice. Poste add and delete
        /// buttons are disabled, and Unlock replaces Delete in the toolbar.
        /// </summary>
        private void FnLockFactureElements()
        {
            foreach (Control controle in TLPDataDevis.Controls)
            {
                if (controle.GetType().ToString().ToLower().Contains("button"))
                {
                    ((Button)controle).Enabled = false;
                }

                if (controle.GetType().ToString().ToLower().Contains("textbox") && !controle.GetType().ToString().ToLower().Contains("rich"))
                {
                    ((TextBox)controle).ReadOnly = true;
                }

                if (controle.GetType().ToString().ToLower().Contains("combo") && controle.Name != "CBFactPayee")
                {
                    ((ComboBox)controle).Enabled = false;
                }
                if (controle.GetType().ToString().ToLower().Contains("num"))
                {
                    ((NumericUpDown)controle).Enabled = false;
                }

                if (controle.GetType().ToString().ToLower().Contains("date") && controle.Name != "DTPDatePaiement")
                {
                    ((DateTimePicker)controle).Enabled = false;
                }

                if (controle.GetType().ToString().ToLower().Contains("check"))
                {
                    ((CheckBox)controle).Enabled = false;
                }
            }

            BTAddPost.Enabled = false;

            // Walking until null relies on FnLoadPostes filling the arrays from slot 0 upward.
            for (int i = 0; BTRemovePoste[i] != null; i++)
            {
                BTRemovePoste[i].Enabled = false;
                BTAddPrestPoste[i].Enabled = false;
            }

            TSBUnlock.Visible = true;
            TSBDelete.Visible = false;
        }

        /// <summary>
        /// Reverses FnLockFactureElements. The client add button stays disabled, the listed
        /// computed or numbered boxes stay read-only and the send date stays disabled. The paid
        /// combo and payment date are left to CBFactPayee_SelectedIndexChanged. Every other combo
        /// is enabled, the client combo included.
        /// </summary>
        private void FnUnLockFactureElements()
        {
            foreach (Control controle in TLPDataDevis.Controls)
            {
                if (controle.GetType().ToString().ToLower().Contains("button") && controle.Name != "BTAddCli")
                {
                    ((Button)controle).Enabled = true;
                }

                if (controle.GetType().ToString().ToLower().Contains("textbox") && controle.GetType().ToString().ToLower().Contains("rich") == false && controle.Name != "TBReductionGlobale" && controle.Name != "TBFactureNr" && controle.Name != "TBMontantTVACReduc" && controle.Name != "TBMontantTVAC" && controle.Name != "TBMontantHTVAwithReduc" && controle.Name != "TBMontantTVACAPayer")
                {
                    ((TextBox)controle).ReadOnly = false;
                }

                if (controle.GetType().ToString().ToLower().Contains("combo") && controle.Name != "CBFactPayee")
                {
                    ((ComboBox)controle).Enabled = true;
                }
                if (controle.GetType().ToString().ToLower().Contains("num"))
                {
                    ((NumericUpDown)controle).Enabled = true;
                }
                if (controle.GetType().ToString().ToLower().Contains("date") && controle.Name != "DTPDatePaiement" && controle.Name != "DTPEnvoi")
                {
                    ((DateTimePicker)controle).Enabled = true;
                }
                if (controle.GetType().ToString().ToLower().Contains("check"))
                {
                    ((CheckBox)controle).Enabled = true;
                }

            }
            BTAddPost.Enabled = true;

            for (int i = 0; BTRemovePoste[i] != null; i++)
            {
                BTRemovePoste[i].Enabled = true;
                BTAddPrestPoste[i].Enabled = true;
            }
            TSBUnlock.Visible = false;
            TSBDelete.Visible = true;
        }

        /// <summary>
        /// Print invoice: a year-3000 send date becomes today, and the quote and invoice are saved.
        /// A newly created invoice is reloaded so the form shows its number and lines. The invoice
        /// is then locked in the database and on screen. The document is built from
        /// FactureGenerator, converted to PDF through Word and uploaded by a background thread.
        /// </summary>
        private void TSBPrintDevis_Click(object sender, EventArgs e)
        {
            bool isNewFacture = false;
            // A missing invoice or quote ID marks a first save, after which FnLoadFicheFacture
            // reruns to pick up the new rows.
            if (DBIDFacture == "" || DBIDDevis == "")
            {
                isNewFacture = true;
            }
            if (this.DTPEnvoi.Value == defaultDateValueDate)
            {
                this.DTPEnvoi.Value = DateTime.Today;
            }
            if (FnSaveDevis(false, false) && FnSaveFacture(false, false))
            {
                if (isNewFacture)
                {
                    FnLoadFicheFacture();
                }
                FactureMgr.lockFacture(DBIDFacture);
                this.FnLockFactureElements();

                string filePath = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(DBIDFacture), true, false, false, false);
                // The PDF path is the Word path with every "docx" replaced by "pdf", folder names
                // included.
                filePath = ConvertToPDF.Convert(filePath, filePath.Replace("docx", "pdf"), WdSaveFormat.wdFormatPDF);
                ThreadUploadDocument threadUploadDevis = new ThreadUploadDocument(filePath);
                threadUploadDevis.FnStartThread();
            }
        }

        /// <summary>
        /// Counts the client's sites before and after the site dialog. Only a higher count reloads
        /// the list and selects the newest entry.
        /// </summary>
        private void BTAddChant_Click(object sender, System.EventArgs e)
        {

            if (DBIDClient != "")
            {

                string strQuery = "SELECT COUNT(*) FROM ADRESSE_CHANTIER WHERE IDClient='" + DBIDClient + "' ;";
                int count = SQLQuery.FnExecSelectCount(strQuery);

                FrmFicheAdresseChantier frm = new FrmFicheAdresseChantier("", DBIDClient);
                frm.ShowDialog();

                if (count < SQLQuery.FnExecSelectCount(strQuery))
                {
                    FnLoadChantier();
                    CBChantier.SelectedIndex = CBChantier.getIndexForLastIDCreated();
                }
            }
        }

        /// <summary>
        /// A real site sets DBIDChantier and the VAT rate: 6 when its Attest6pcRecue flag is set,
        /// otherwise 21. Changing the rate text fires CBRegimeTVAGlobal_SelectedIndexChanged, which
        /// asks to apply the rate to all prestations when a quote exists. The blank entry sets the
        /// ID to "0".
        /// </summary>
        private void CBChantier_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CBChantier.SelectedItem != null && CBChantier.SelectedIndex != 0)
            {
                DBIDChantier = ((myCBItem)CBChantier.SelectedItem).getID();
                if (((myCBItem)CBChantier.SelectedItem).getFlag())
                {
                    CBRegimeTVAGlobal.Text = "6";
                }
                else
                {
                    CBRegimeTVAGlobal.Text = "21";
                }
            }
            else
            {
                DBIDChantier = "0";
            }
        }

        /// <summary>
        /// After confirmation, applies the chosen VAT rate to every poste and option prestation,
        /// material and labour, of the current quote. It then recalculates totals and rebuilds the
        /// view. Without a quote nothing is written. On No, the combo keeps the new rate while the
        /// stored prestations keep theirs.
        /// </summary>
        private void CBRegimeTVAGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DBIDDevis == "")
            {
                return;
            }

            DialogResult iExit = MessageBox.Show("Confirmer la modification de TVA pour toutes les prestations ?",
                                          "Confirmation",
                                          MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iExit == DialogResult.Yes)
            {
                string query = string.Empty;

                // Each UPDATE picks IDs through a join of the prestation table with the quote's
                // postes or options, filtered on IDDevis.
                query = "UPDATE `DEVIS_POSTE_PREST_MAT` SET `TVA` = '" + CBRegimeTVAGlobal.Text +
                    "' WHERE `DEVIS_POSTE_PREST_MAT`.`ID` IN ( SELECT DEVIS_POSTE_PREST_MAT.`ID` FROM (SELECT ID FROM `DEVIS_POSTE_PREST_MAT`) as tmpPrest , `DEVIS_POSTE` WHERE `DEVIS_POSTE_PREST_MAT`.`IDPoste` = `DEVIS_POSTE`.`ID` AND `DEVIS_POSTE`.`IDDevis` = '" + DBIDDevis + "' )";

                SQLQuery.FnExecUpdateQuery(query);

                query = "UPDATE `DEVIS_POSTE_PREST_MO` SET `TVA` = '" + CBRegimeTVAGlobal.Text +
                    "' WHERE `DEVIS_POSTE_PREST_MO`.`ID` IN ( SELECT DEVIS_POSTE_PREST_MO.`ID` FROM (SELECT ID FROM `DEVIS_POSTE_PREST_MO`) as tmpPrest , `DEVIS_POSTE` WHERE `DEVIS_POSTE_PREST_MO`.`IDPoste` = `DEVIS_POSTE`.`ID` AND `DEVIS_POSTE`.`IDDevis` = '" + DBIDDevis + "' )";

                SQLQuery.FnExecUpdateQuery(query);

                query = "UPDATE `DEVIS_OPTION_PREST_MAT` SET `TVA` = '" + CBRegimeTVAGlobal.Text +
                    "' WHERE `DEVIS_OPTION_PREST_MAT`.`ID` IN ( SELECT DEVIS_OPTION_PREST_MAT.`ID` FROM (SELECT ID FROM `DEVIS_OPTION_PREST_MAT`) as tmpPrest , `DEVIS_OPTION` WHERE `DEVIS_OPTION_PREST_MAT`.`IDOPTION` = `DEVIS_OPTION`.`ID` AND `DEVIS_OPTION`.`IDDevis` = '" + DBIDDevis + "' )";

                SQLQuery.FnExecUpdateQuery(query);

                query = "UPDATE `DEVIS_OPTION_PREST_MO` SET `TVA` = '" + CBRegimeTVAGlobal.Text +
                    "' WHERE `DEVIS_OPTION_PREST_MO`.`ID` IN ( SELECT DEVIS_OPTION_PREST_MO.`ID` FROM (SELECT ID FROM `DEVIS_OPTION_PREST_MO`) as tmpPrest , `DEVIS_OPTION` WHERE `DEVIS_OPTION_PREST_MO`.`IDOPTION` = `DEVIS_OPTION`.`ID` AND `DEVIS_OPTION`.`IDDevis` = '" + DBIDDevis + "' )";

                SQLQuery.FnExecUpdateQuery(query);

                FnRecalculateMontant();
                this.refreshDevisView();
            }
        }

        /// <summary>
        /// Marks the invoice paid, asking first when it was unpaid, then saves the quote. It then
        /// opens FrmFicheFacture on a new invoice for that quote and closes this form.
        /// </summary>
        private void TSBCreateFacture_Click(object sender, EventArgs e)
        {

            DialogResult iExit = DialogResult.Yes;
            if (DBIDDevis == "")
            {
                return;
            }
            if (CBFactPayee.SelectedIndex == 0)
            {
                iExit = MessageBox.Show("Indiquer le devis comme accepté et créer la première facture ?",
                                            "Confirmation",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            if (iExit == DialogResult.Yes)
            {
                CBFactPayee.SelectedIndex = 1;
                if (FnSaveDevis(false, true))
                {
                    FrmFicheFacture frm = new FrmFicheFacture(DBIDClient, DBIDDevis, "", true);
                    frm.ShowDialog();
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Opens the quote mailing in reminder mode for this quote. The ID is passed followed by
        /// ';', like the ';'-terminated ID lists parsed elsewhere in this form.
        /// </summary>
        private void TSBRappel_Click(object sender, EventArgs e)
        {
            FrmMailingDevis frm = new FrmMailingDevis(DBIDDevis + ";", true);
            frm.ShowDialog();
        }


        /// <summary>
        /// Runs the same save-and-reload sequence as printing, then opens the mail form with the
        /// default subject and body. The invoice is locked once the dialog closes, whether or not a
        /// mail was sent.
        /// </summary>
        private void TSBMail_Click(object sender, EventArgs e)
        {
            bool isNewFacture = false;
            if (DBIDFacture == "")
            {
                isNewFacture = true;
            }

            if (this.DTPEnvoi.Value == defaultDateValueDate)
            {
                this.DTPEnvoi.Value = DateTime.Today;
            }
            if (FnSaveDevis(false, false) && FnSaveFacture(false, false))
            {
                if (isNewFacture)
                {
                    FnLoadFicheFacture();
                }
                FrmMailingFacture frm = new FrmMailingFacture(DBIDFacture, true, myTextLibrary.getMailFactureTitleDefaultMessage(), myTextLibrary.getMailFactureDefaultMessage(), 0);
                frm.ShowDialog();
                FactureMgr.lockFacture(DBIDFacture);
                this.FnLockFactureElements();
            }
        }

        private void DTPDateFactureStart_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Counts clients before and after the client dialog. When one was added, the list is
        /// rebuilt and the newest selected, which fires CBClient_SelectedIndexChanged and loads it.
        /// </summary>
        private void BTAddCli_Click(object sender, System.EventArgs e)
        {

            string strQuery = "SELECT COUNT(*) FROM CLIENT;";
            int count = SQLQuery.FnExecSelectCount(strQuery);

            FrmFicheClient frm = new FrmFicheClient("");
            frm.ShowDialog();
            if (count < SQLQuery.FnExecSelectCount(strQuery))
            {
                FnFillCBClient();
                CBClient.SelectedIndex = CBClient.getIndexForLastIDCreated();
            }
        }

        /// <summary>
        /// Starts a background preview of the current quote.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            ThreadGeneratePreviewDevis threadPreviewDevis = new ThreadGeneratePreviewDevis(DBIDDevis);
            threadPreviewDevis.FnStartThread();
        }

        /// <summary>
        /// After confirmation, the lock is cleared in the database first and then on screen.
        /// </summary>
        private void TSBUnlock_Click(object sender, EventArgs e)
        {
            DialogResult iExit = MessageBox.Show("Confirmer le déblocage de la facture ?",
                                            "Confirmation",
                                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (iExit == DialogResult.Yes)
            {
                FactureMgr.unlockFacture(DBIDFacture);
                this.FnUnLockFactureElements();
                System.Windows.Forms.MessageBox.Show("Facture débloquée",
                                   "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// A reduction is applied only while the box is checked. While it is unchecked, value
        /// changes such as the reset to 0 write nothing here.
        /// </summary>
        private void NumPCReducGlobale_ValueChanged(object sender, EventArgs e)
        {
            if (CKBReduc.Checked)
            {
                FnRecalculateMontant();
            }
        }

        /// <summary>
        /// Stores the reduction percentage on the invoice and reads back the reduced TVAC total. It
        /// also shows the quote HTVA reduced by the same percentage; for example, 1000 with 10 %
        /// shows 900. With no invoice ID the UPDATE matches no row.
        /// </summary>
        private void FnRecalculateMontant()
        {
            String strQuery = "UPDATE `FACTURE` SET `Reduction` = '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "' WHERE `FACTURE`.`ID` = '" + DBIDFacture + "';";

            SQLQuery.FnExecUpdateQuery(strQuery);
            MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReduc(DBIDFacture);
            TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(MontantFactureTVACWithReduc + "€");

            TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber((MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100)) + "€";
        }

        /// <summary>
        /// Builds the invoice PDF and opens it, without saving or locking first.
        /// </summary>
        private void TSBPreview_Click(object sender, EventArgs e)
        {

            string filePath = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(DBIDFacture), false, false, false, true);
            filePath = ConvertToPDF.Convert(filePath, filePath.Replace("docx", "pdf"), WdSaveFormat.wdFormatPDF);
            OuvertureMgr.FnOuvrir(filePath);
        }

        /// <summary>
        /// Unchecking resets the percentage to 0 and stores it before disabling the box. The
        /// ValueChanged handler skips that reset because the box is already unchecked, so the write
        /// happens only once.
        /// </summary>
        private void CKBReduc_CheckedChanged(object sender, EventArgs e)
        {
            if (CKBReduc.Checked)
            {
                NumPCReducGlobale.Enabled = true;
                FnRecalculateMontant();
            }
            else
            {
                NumPCReducGlobale.Value = 0;
                FnRecalculateMontant();
                NumPCReducGlobale.Enabled = false;
            }
        }

        /// <summary>
        /// Any change of invoice date recomputes the due date: one month later for a professional
        /// client, 15 days otherwise. Loading an invoice date triggers this too, which is why
        /// FnLoadFicheFacture sets the due date after the invoice date.
        /// </summary>
        private void DTPDateFactureStart_ValueChanged_1(object sender, EventArgs e)
        {
            if (clientMgr.isClientAProfessionnel(DBIDClient))
            {
                DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
            }
            else
            {
                DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
            }
        }

        /// <summary>
        /// Opens the current client's fiche when one is known; the label is not refreshed
        /// afterwards.
        /// </summary>
        private void LBLInfoClient_Click(object sender, EventArgs e)
        {

            if (DBIDClient != "")
            {
                FrmFicheClient frm = new FrmFicheClient(DBIDClient);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Reorders the quote's postes in a dialog, then copies the new order onto the invoice
        /// postes. Without an invoice the copy fails, and an error is shown instead of a refresh.
        /// </summary>
        private void TSBReOrder_Click(object sender, EventArgs e)
        {

            FrmReOrderPostesOptions frm = new FrmReOrderPostesOptions(DBIDDevis);
            frm.ShowDialog();
            if (FnCopyOrderPostesOptionsFromDevisPosteToFacturePoste())
            {
                this.refreshDevisView();
            }
            else
            {
                MessageBox.Show("Erreur durant l'enregistrement");
            }
        }

        /// <summary>
        /// Copies PosteOptionOrdre from each quote poste to its invoice copies linked by
        /// IDDevisPoste, for the current invoice only. Returns false without an invoice or when the
        /// update fails.
        /// </summary>
        private bool FnCopyOrderPostesOptionsFromDevisPosteToFacturePoste()
        {
            if (DBIDFacture == "")
            {
                return false;
            }
            String strQuery = "";

            strQuery = "UPDATE " +
                "DEVIS_POSTE_FACTURE SET " +
                "DEVIS_POSTE_FACTURE.PosteOptionOrdre = ( SELECT DEVIS_POSTE.PosteOptionOrdre FROM DEVIS_POSTE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste = DEVIS_POSTE.ID ) " +
                "WHERE " +
                "DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "' " +
                " ; ";
            if (SQLQuery.FnExecUpdateQuery(strQuery))
            {
                return true;
            }

            return false;
        }
    }
}
