/*
 * Runs the window for creating and viewing one facture tied to a client and a devis. Load reads
 * the three IDs and picks a mode: a picker of active clients, a devis picker for a known client,
 * or a stored facture shown with its client and devis fixed. FnSaveFacture validates the choice,
 * inserts or updates the FACTURE row, and rebuilds the facture's copied postes and MAT/MO lines
 * from the devis through FnUpdateFacturePoste__MAT_MO. FnLoadPostes then draws one grid per poste
 * in TLPFacturePostesOptions. Printing or mailing saves first, then locks the facture, after which
 * totals come from stored values and most header inputs are frozen. Nearly every method reads the
 * shared DBID strings, where "" means not chosen yet.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.IO;

namespace ValvoTo
{
    public partial class FrmFicheFacture : Form
    {

        /// <summary>
        /// Length of every runtime per-poste array declared below, so poste positions 0 to 98 can
        /// be held; FnLoadPostes indexes these arrays by the position of the poste in its query
        /// result.
        /// </summary>
        static int MaxTxtBox = 99;
        /// <summary>
        /// Fixed field positions for a pipe-separated client record, running from the ID at 0 to
        /// the active flag at 15.
        /// </summary>
        static int indexID = 0;
        static int indexIDClient = 1;
        static int indexTitre = 2;
        static int indexNom = 3;
        static int indexPrenom = 4;
        static int indexNomSoc = 5;
        static int indexTypeSoc = 6;
        static int indexTelephone = 7;
        static int indexGSM = 8;
        static int indexEmail = 9;
        static int indexAdrFactRue = 10;
        static int indexAdrFactNo = 11;
        static int indexAdrFactCP = 12;
        static int indexAdrFactLoc = 13;
        static int indexTVA = 14;
        static int indexActive = 15;

        /// <summary>
        /// Column positions in the historic grid; indexFactureHistDetails is the column whose click
        /// makes DGVListObjFacture_CellClick open the clicked facture in a new window.
        /// </summary>
        static int indexDevisHistPaye = 7;
        static int indexDevisHistDateFacture = 3;
        static int indexDevisHistMontant = 5;
        static int indexFactureHistDetails = 8;
        static int indexFactureDate = 4;

        /// <summary>
        /// Sentinel for no date, kept in two forms. The string form is compared with picker values
        /// formatted as yyyy-MM-dd, and the DateTime form is assigned to or compared with pickers
        /// directly. Both forms must name the same day, or the checks in save, print, mail and the
        /// payment handler stop agreeing.
        /// </summary>
        string defaultDateValue = "3000-01-01";
        DateTime defaultDateValueDate = new DateTime(3000, 1, 1);



        /// <summary>
        /// Starting column positions for the poste grids. FnLoadPostes overwrites them from the
        /// header names of each grid it builds, so a default only survives for a column whose
        /// header matches none of the tests there.
        /// </summary>
        static int indexTypeMATMO = 0;
        static int indexIDMATMO = 0;
        int indexType = 1;
        int indexLib = 2;
        int indexNbr = 3;
        int indexTypeUnit = 4;
        int indexPrixVente = 5;
        int indexReduc = 6;
        int indexMHTVA = 7;
        int indexMTVA = 8;
        int indexTVA21 = 9;
        int indexTVA6 = 10;
        int indexPCTVA = 11;
        int indexMTVAC = 12;
        int indexLibVisibleDevis = 13;
        int indexPrixVisibleDevis = 14;

        /* valeurs globales */


        decimal MontantFactureTVAC;
        /// <summary>
        /// Totals before reduction. FnSaveFacture writes them into MontantHTVA and MontantTVAC of
        /// the FACTURE row, and FnLoadFicheFacture first reads them from the stored record.
        /// </summary>
        decimal MontantFactureHTVA;

        /// <summary>
        /// Totals with reduction, shown in TBMontantFactureHTVA and TBMontantTVACAPayer. For an
        /// unlocked solde facture they are set to the same calculated balance as the plain totals.
        /// </summary>
        decimal MontantFactureTVACWithReduc;
        decimal MontantFactureHTVAWithReduc;
        /// <summary>
        /// Filled by FnLoadPostes: indexPoo points to the ordering column it hides, and
        /// indexpcFacture to the Pourcent column that gets a % suffix.
        /// </summary>
        int indexColDelete;
        int indexColModify;
        int indexPoo;
        static int indexDevisHistDateEcheance;
        int indexpcFacture;

        /// <summary>
        /// Database IDs held as strings, with "" meaning not chosen yet; Load, the combo handlers
        /// and FnSaveFacture all branch on that. DBIDFacture is replaced by the inserted ID after
        /// the first successful save.
        /// </summary>
        private string DBIDClient = "";
        private string DBIDDevis = "";
        private string DBIDChantier = "";
        private string DBIDFacture = "";
        /// <summary>
        /// Runtime controls for each poste, where index i matches the i-th poste row read by
        /// FnLoadPostes. ClearFactureView sets used entries back to null so the next load can fill
        /// them again.
        /// </summary>
        private myTextBox[] TBData = new myTextBox[FrmFicheFacture.MaxTxtBox];
        private myLabel[] LBLData = new myLabel[FrmFicheFacture.MaxTxtBox];
        private myTextBox[] TBPoste = new myTextBox[FrmFicheFacture.MaxTxtBox];
        private DataGridView[] DGVPoste = new DataGridView[FrmFicheFacture.MaxTxtBox];
        private DataGridView[] DGVPoste_MO = new DataGridView[FrmFicheFacture.MaxTxtBox];
        private myTextBox[] TBMontantTotalHTVAPoste = new myTextBox[FrmFicheFacture.MaxTxtBox];
        private myButton[] BTRemovePoste = new myButton[FrmFicheFacture.MaxTxtBox];
        private myButton[] BTAddPrestPoste = new myButton[FrmFicheFacture.MaxTxtBox];
        private myButton[] BTModifPosteDescription = new myButton[FrmFicheFacture.MaxTxtBox];
        private myTextBox[] TBOption = new myTextBox[FrmFicheFacture.MaxTxtBox];
        private DataGridView[] DGVOption = new DataGridView[FrmFicheFacture.MaxTxtBox];
        private myTextBox[] TBMontantTotalHTVAOption = new myTextBox[FrmFicheFacture.MaxTxtBox];
        private myButton[] BTRemoveOption = new myButton[FrmFicheFacture.MaxTxtBox];
        private myButton[] BTAddPrestOption = new myButton[FrmFicheFacture.MaxTxtBox];
        /// <summary>
        /// Stays true unless the constructor is asked to build a hidden window.
        /// </summary>
        private bool showWindow = true;
        /// <summary>
        /// Takes the client, devis and facture IDs, any of which may be "". The actual filling
        /// happens in Load, which the designer wires to FrmFicheFacture_Load.
        /// </summary>
        public FrmFicheFacture(string DBIDClient, string DBIDDevis, string DBIDFacture, bool showWindow)
        {
            InitializeComponent();


            this.DBIDClient = DBIDClient;
            this.DBIDDevis = DBIDDevis;
            this.DBIDFacture = DBIDFacture;

            // Only a new facture takes the configured defaults for printing the coordinates and
            // the devis number; a stored facture gets these boxes from its record in
            // FnLoadFicheFacture.
            if (DBIDFacture == "")
            {
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
                CKBPrintNoDevis.Checked = configMgr.getPrintNoDevisDefault();
            }
            // defaut date datapicker value
            DTPEnvoi.Value = DTPDatePaiement.Value = defaultDateValueDate;

            // The handler attached here is empty, so resizing relies on the docked layout alone.
            this.SizeChanged += FrmFicheFacture_SizeChanged;

            // Index 0 is NON and index 1 is OUI. The save path and
            // CBFactPayee_SelectedIndexChanged test these indexes, and FnLoadFicheFacture uses the
            // stored paid flag directly as the index. Selecting 0 here fires the designer-wired
            // handler, which puts the payment date on the sentinel and disables it.
            CBFactPayee.Items.Add("NON");
            CBFactPayee.Items.Add("OUI");
            CBFactPayee.SelectedIndex = 0;

            // Filled before any facture is loaded, so that FnLoadFicheFacture can select the
            // stored type by its ID.
            FnFillCBTypeFacture();

            // A hidden instance is still fully built; only its visibility and the showWindow flag
            // change.
            if (!showWindow)
            {
                this.Visible = this.showWindow = showWindow;

            }
        }

        /// <summary>
        /// Empty handler; resizing changes nothing beyond the docked layout.
        /// </summary>
        private void FrmFicheFacture_SizeChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Mode one, no client: lists every active client. Mode two, a client without a devis:
        /// lists that client's devis. Mode three, a client and a devis: shows the facture with its
        /// pickers disabled. When only a facture ID is given, the missing client and devis are
        /// first read from the stored facture, so that ID alone leads to mode three.
        /// </summary>
        private void FrmFicheFacture_Load(object sender, EventArgs e)
        {
            // Missing client or devis IDs are filled from the stored facture. The fill happens
            // before the mode test below, which is why callers may pass only the facture ID.
            if (DBIDFacture != "")
            {
                if (DBIDClient == "")
                {
                    DBIDClient = FactureMgr.getDBIDClient(DBIDFacture);
                }
                if (DBIDDevis == "")
                {
                    DBIDDevis = FactureMgr.getDBIDDevis(DBIDFacture);
                }
            }

            // demande de facture pour le client sans devis associé
            if (DBIDClient == "")
            {
                // Mode one. The document and lock actions stay hidden, because there is no facture
                // ID yet to act on.
                LBLChoixClient.Visible = true;
                CBClient.Visible = true;
                TSBClose.Visible = TSBPreview.Visible = TSBPrintFacture.Visible = false;
                TSBEMailFacture.Visible = false;
                TSBDelete.Visible = false;
                TSBUnlock.Visible = false;
                // remplissage combobox clients 
                CBClient.Items.Add(new myCBItem("", ""));
                // Only active clients, ordered by name. The result is read as rows ended by ';'
                // with fields separated by '|', in the order ID, Nom, Prenom, NomSociete.
                string sql = "SELECT ID as IdClient, Nom, Prenom, NomSociete FROM CLIENT WHERE CLIENT.Active='1' ORDER BY NOM ; ";
                string ListIDCLIENT = SQLQuery.FnExecSelectQuery(sql, 0);
                string txtReplace = ListIDCLIENT;
                string charSep = ";";
                // Counts the ';' separators to get the number of rows, so every row, the last one
                // included, must end with ';'. For example 'x|a|b|;y|c|d|s;' gives 2.
                int maxIDClient = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
                for (int j = 0; j < maxIDClient; j++)
                {
                    string row = ListIDCLIENT.Split(';')[j];
                    string sepPipe = "|";
                    int maxcol = (row.Length - row.Replace(sepPipe, "").Length) / sepPipe.Length;

                    // Without a company name the item reads 'Nom Prenom'. With one, the company is
                    // padded to 25 characters before ' : ', so a 6-letter company gets 19 spaces
                    // and the names line up in the Courier New list. The item value is the client
                    // ID.
                    if (row.Split('|')[3] == "")//sans nom de societe
                    {
                        string textItem = row.Split('|')[1] + " " + row.Split('|')[2];
                        CBClient.Items.Add(new myCBItem(textItem, row.Split('|')[0]));
                    }
                    else
                    {
                        string textItem = row.Split('|')[3].PadRight(25) + " : " + row.Split('|')[1] + " " + row.Split('|')[2];
                        CBClient.Items.Add(new myCBItem(textItem, row.Split('|')[0]));
                    }
                }
                // The devis handler is attached here in code, not in the designer, so only the
                // pickers of modes one and two react to a devis choice; mode three fills and
                // selects its devis while no handler is attached.
                CBDevis.SelectedIndexChanged += new System.EventHandler(this.CBDevis_SelectedIndexChanged);
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
            }
            else
            {

                // demande de facture directe pour le client
                if (DBIDDevis == "")
                {
                    // Mode two. The client is fixed and the user must still choose a devis before
                    // the facture can be saved.
                    TSBClose.Visible = TSBPreview.Visible = TSBPrintFacture.Visible = false;
                    TSBEMailFacture.Visible = false;
                    TSBDelete.Visible = false;
                    TSBUnlock.Visible = false;
                    LBLChoixClient.Visible = true;
                    CBClient.Visible = true;
                    // Disabled before SelectedIndex is set below, so CBClient_SelectedIndexChanged
                    // sees a disabled combo and leaves DBIDDevis alone. Index 0 also skips that
                    // handler's reload branch, which is why FnLoadClientData and
                    // FnLoadListDevisForClient are called explicitly right after.
                    CBClient.Enabled = false;
                    CBDevis.Visible = true;
                    lblDevis.Visible = true;

                    // Selects one client by ID, so the combo ends up with a single entry at index
                    // 0.
                    string sql = "SELECT ID as IdClient, Nom, Prenom FROM CLIENT  WHERE CLIENT.ID = '" + DBIDClient + "' ; ";
                    string ListIDCLIENT = SQLQuery.FnExecSelectQuery(sql, 0);
                    string txtReplace = ListIDCLIENT;
                    string charSep = ";";
                    int maxIDClient = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
                    for (int j = 0; j < maxIDClient; j++)
                    {
                        string row = ListIDCLIENT.Split(';')[j];
                        string sepPipe = "|";
                        int maxcol = (row.Length - row.Replace(sepPipe, "").Length) / sepPipe.Length;


                        string textItem = row.Split('|')[1] + " " + row.Split('|')[2];
                        CBClient.Items.Add(new myCBItem(textItem, row.Split('|')[0]));

                    }
                    CBClient.SelectedIndex = 0;
                    FnLoadClientData();
                    // Fills CBDevis with a blank first entry followed by this client's devis,
                    // without selecting one.
                    FnLoadListDevisForClient(DBIDClient);
                    CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
                    CBDevis.SelectedIndexChanged += new System.EventHandler(this.CBDevis_SelectedIndexChanged);
                }
                else
                {
                    // affichage des détail de la facture
                    LBLChoixClient.Visible = true;
                    // Mode three. The pickers are shown but disabled, because a facture keeps its
                    // client and devis; BTShowDevis is enabled so the devis can still be opened.
                    CBClient.Visible = true;
                    lblDevis.Visible = true;
                    CBDevis.Visible = true;

                    LBLChoixClient.Enabled = false;
                    CBClient.Enabled = false;
                    lblDevis.Enabled = false;
                    CBDevis.Enabled = false;
                    BTShowDevis.Enabled = true;

                    string sql = "SELECT ID as IdClient, Nom, Prenom FROM CLIENT  WHERE CLIENT.ID = '" + DBIDClient + "' ; ";
                    string ListIDCLIENT = SQLQuery.FnExecSelectQuery(sql, 0);
                    string txtReplace = ListIDCLIENT;
                    string charSep = ";";
                    int maxIDClient = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
                    for (int j = 0; j < maxIDClient; j++)
                    {
                        string row = ListIDCLIENT.Split(';')[j];
                        string sepPipe = "|";
                        int maxcol = (row.Length - row.Replace(sepPipe, "").Length) / sepPipe.Length;


                        string textItem = row.Split('|')[1] + " " + row.Split('|')[2];
                        CBClient.Items.Add(new myCBItem(textItem, row.Split('|')[0]));

                    }
                    CBClient.SelectedIndex = 0;

                    // Lists just this devis and selects it while no devis handler is attached, so
                    // selecting it does not reload the header.
                    FnLoadListDevisForClientAndDevis(DBIDDevis);

                    // Loads the header and the poste grids first. The reference and reduction
                    // boxes are filled after it, then the stored lock state decides which inputs
                    // stay editable.
                    FnLoadFicheFacture();
                    FnFillTBRefClient();
                    FnFillTBReductionGlobale();
                    // Locked facture: inputs are frozen and Unlock is offered. Unlocked: inputs
                    // are editable and Delete is offered.
                    if (FactureMgr.getLocked(DBIDFacture))
                    {
                        FnLockFactureElements();
                    }
                    else
                    {
                        FnUnLockFactureElements();
                    }

                }
            }
        }
        /// <summary>
        /// Freezes the header inputs in TLPDataFacture by testing the lower-cased type name.
        /// Buttons other than BTShowDevis are disabled, non-rich text boxes become read-only, and
        /// combos, numeric and date controls are disabled. CBFactPayee and DTPDatePaiement are
        /// skipped, so a payment can still be recorded on a locked facture, and check boxes and the
        /// free text are not touched. Delete is then hidden and Unlock shown.
        /// </summary>
        private void FnLockFactureElements()
        {
            foreach (Control c in TLPDataFacture.Controls)
            {
                if (
                    c.GetType().ToString().ToLower().Contains("button")
                    &&
                    c.Name != "BTShowDevis"
                    )
                {
                    ((Button)c).Enabled = false;

                }
                // 'rich' keeps RTBTextLibre out, since its type name also contains 'textbox'.
                if (c.GetType().ToString().ToLower().Contains("textbox") && !c.GetType().ToString().ToLower().Contains("rich"))
                {
                    ((TextBox)c).ReadOnly = true;
                }
                if (c.GetType().ToString().ToLower().Contains("combo") && c.Name != "CBFactPayee")
                {
                    ((ComboBox)c).Enabled = false;
                }
                // 'num' matches both NumericUpDown and myNumUpDown.
                if (c.GetType().ToString().ToLower().Contains("num"))
                {
                    ((NumericUpDown)c).Enabled = false;
                }
                // 'date' matches DateTimePicker.
                if (c.GetType().ToString().ToLower().Contains("date") && c.Name != "DTPDatePaiement")
                {
                    ((DateTimePicker)c).Enabled = false;
                }
            }

            TSBDelete.Visible = false;
            TSBUnlock.Visible = true;
        }
        /// <summary>
        /// Reverses FnLockFactureElements for the user-editable inputs only. Text boxes whose
        /// content is computed or copied, such as the number, reduction, amount to pay and client
        /// reference, stay read-only. DTPDatePaiement is left to CBFactPayee_SelectedIndexChanged,
        /// which enables it only while OUI is chosen. Delete is then shown and Unlock hidden.
        /// </summary>
        private void FnUnLockFactureElements()
        {
            foreach (Control c in TLPDataFacture.Controls)
            {
                if (c.GetType().ToString().ToLower().Contains("button"))
                {
                    ((Button)c).Enabled = true;
                }
                // Every name in this list stays read-only; a text box not in the list becomes
                // editable on unlock.
                if (
                    c.GetType().ToString().ToLower().Contains("textbox")
                    &&
                        !c.GetType().ToString().ToLower().Contains("rich")
                    &&
                    c.Name != "TBReductionGlobale"
                    &&
                    c.Name != "TBFactureNr"
                    &&
                    c.Name != "TBMontantTVACReduc"
                    &&
                    c.Name != "TBMontantTVACAPayer"
                    &&
                    c.Name != "TBMontantTVAC"
                    &&
                    c.Name != "TBRefClient"
                    )
                {
                    ((TextBox)c).ReadOnly = false;
                }
                // CBFactPayee is never disabled by the lock, so it needs no re-enabling here.
                if (c.GetType().ToString().ToLower().Contains("combo") && c.Name != "CBFactPayee")
                {
                    ((ComboBox)c).Enabled = true;
                }
                if (c.GetType().ToString().ToLower().Contains("num"))
                {
                    ((NumericUpDown)c).Enabled = true;
                }
                // DTPEnvoi also stays disabled; its value is only ever set by code.
                if (c.GetType().ToString().ToLower().Contains("date") && c.Name != "DTPDatePaiement" && c.Name != "DTPEnvoi")
                {
                    ((DateTimePicker)c).Enabled = true;
                }
            }
            TSBDelete.Visible = true;
            TSBUnlock.Visible = false;
        }
        /// <summary>
        /// Rebuilds the poste grids and the header totals. While unlocked, a facture whose type
        /// text contains 'solde' gets its balance calculated from the devis, and other types read
        /// their reduced totals from FactureMgr. Once locked, the WithoutRecalculation getters are
        /// used instead.
        /// </summary>
        internal void refreshFactureView()
        {

            ClearFactureView();
            FnLoadPostes();
            // calcul du montant de la facture si non figée.
            if (!FactureMgr.getLocked(DBIDFacture))
            {
                // The type is recognised by its displayed text, not by its ID. The same substring
                // tests on acompte, inter and solde also drive saving, printing, mailing and line
                // rebuilding, so renaming a type in TYPE_FACTURE changes behaviour everywhere.
                if (CBTypeFacture.Text.ToLower().Contains("solde"))
                {
                    this.MontantFactureHTVA = this.MontantFactureHTVAWithReduc = FactureMgr.calculateSoldeForFactureHTVAWithReduc(this.DBIDFacture, this.DBIDDevis);
                    this.MontantFactureTVAC = this.MontantFactureTVACWithReduc = FactureMgr.calculateSoldeForFactureTVACWithReduc(this.DBIDFacture, this.DBIDDevis);

                }
                else
                {
                    this.MontantFactureHTVAWithReduc = FactureMgr.getMontantFactureHTVAWithReduc(this.DBIDFacture);
                    this.MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReduc(this.DBIDFacture);
                }
            }
            else
            {
                this.MontantFactureHTVAWithReduc = FactureMgr.getMontantFactureHTVAWithReducWithoutRecalculation(this.DBIDFacture);
                this.MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReducWithoutRecalculation(this.DBIDFacture);
            }

            // Only the reduced HTVA total is shown in the details header.
            TBMontantFactureHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(this.MontantFactureHTVAWithReduc);

            TBFactureNRDetails.Text = "FACTURE:" + TBFactureNr.Text;

        }
        /// <summary>
        /// Disposes the runtime poste controls in TLPFacturePostesOptions, keeping the header boxes
        /// named in the test, then sets the array entries to null.
        /// </summary>
        private void ClearFactureView()
        {
            foreach (Control c in TLPFacturePostesOptions.Controls)
            {
                if (c.Name != "TBFactureDevisHTVA" && c.Name != "TBFactureNRDetails" && c.Name != "TBMontantFactureHTVA")
                {
                    c.Dispose();
                }
            }
            // Each loop stops at the first null entry, so the arrays must be filled from index 0
            // without gaps.
            for (int a = 0; this.DGVPoste[a] != null && a < MaxTxtBox; a++)
            {
                this.DGVPoste[a].Dispose();
                this.DGVPoste[a] = null;
            }
            for (int a = 0; this.TBMontantTotalHTVAPoste[a] != null && a < MaxTxtBox; a++)
            {
                this.TBMontantTotalHTVAPoste[a].Dispose();
                this.TBMontantTotalHTVAPoste[a] = null;
            }
            for (int a = 0; this.BTModifPosteDescription[a] != null && a < MaxTxtBox; a++)
            {
                this.BTModifPosteDescription[a].Dispose();
                this.BTModifPosteDescription[a] = null;
            }
        }
        /// <summary>
        /// Reads this facture's postes in display order and, for each poste, queries its material
        /// and labour lines as one UNION ordered by poo. For each poste it then appends a title
        /// box, a grid, a total box and a description button to TLPFacturePostesOptions. The
        /// controls are added in sequence, so their cells come from the table's flow order and the
        /// column spans set here.
        /// </summary>
        private void FnLoadPostes()
        {

            // Rows are read as 'ID|Libelle' ended by ';', in PosteOptionOrdre order.
            string sql = "SELECT ID as IdPoste, Libelle FROM `DEVIS_POSTE_FACTURE` WHERE DEVIS_POSTE_FACTURE.IDFacture = '" + DBIDFacture + "' ORDER BY PosteOptionOrdre  ;";
            string DBposte = SQLQuery.FnExecSelectQuery(sql, 0);
            string txtReplace = DBposte;
            string charSep = ";";
            int maxPoste = (txtReplace.Length - DBposte.Replace(charSep, "").Length) / charSep.Length;
            // With 3 postes this gives 1 + 9 = 10 rows; with none it keeps the minimum of 2.
            TLPFacturePostesOptions.RowCount = Math.Max(2, 1 + 3 * maxPoste); // TableLayoutPanel de Mono : les lignes à remplir (en-tête + 3 par poste), sinon ArgumentException quand un contrôle sur plusieurs colonnes déborde de la dernière
            for (int iPoste = 0; iPoste < maxPoste; iPoste++)
            {
                /* liste toute les prestations d'un poste et affiche les infos nécessaires */

                string row = DBposte.Split(';')[iPoste];
                // The poste ID is parsed as an int. It becomes the ID of the title box, the total
                // box and the description button, and BTModifPosteDescription_Click reads it back
                // from the button.
                int idPoste = int.Parse(row.Split('|')[0]);
                row = DBposte.Split(';')[iPoste];

                string lib = row.Split('|')[1];

                // Both halves of the UNION must return the same columns in the same order. The
                // literal TypeMATMO column tags each row as MAT or MO, and poo carries
                // PrestationOrdre, so material and labour lines interleave by their own order.
                sql = "SELECT DEVIS_POSTE_PREST_MAT_FACTURE.ID as idPrestFacture, DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation as idPrest, DEVIS_POSTE_PREST_MAT_FACTURE.LibMat as libelle, DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent ,DEVIS_POSTE_PREST_MAT_FACTURE.TVA, ( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * ((DEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 )) as 'MTVA' , ( DEVIS_POSTE_PREST_MAT_FACTURE.Montant * ((100µDEVIS_POSTE_PREST_MAT_FACTURE.TVA )/100 )) as 'MTVAC',  DEVIS_POSTE_PREST_MAT_FACTURE.FactLibVisibleDevis, DEVIS_POSTE_PREST_MAT_FACTURE.FactPrixVisibleDevis, DEVIS_POSTE_PREST_MAT_FACTURE.Reduction, DEVIS_POSTE_PREST_MAT_FACTURE.Nombre, DEVIS_POSTE_PREST_MAT_FACTURE.LibelleUnite, 'MAT' as 'TypeMATMO' , DEVIS_POSTE_PREST_MAT_FACTURE.PrixVente,  DEVIS_POSTE_PREST_MAT_FACTURE.Montant as 'MHTVA', DEVIS_POSTE_PREST_MAT_FACTURE.PrestationOrdre as poo FROM DEVIS_POSTE_PREST_MAT_FACTURE WHERE DEVIS_POSTE_PREST_MAT_FACTURE.IDFacture='" + DBIDFacture + "'   AND DEVIS_POSTE_PREST_MAT_FACTURE.IDPosteFacture = '" + idPoste + "'  UNION   SELECT DEVIS_POSTE_PREST_MO_FACTURE.ID as idPrestFacture,  DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation as idPrest, DEVIS_POSTE_PREST_MO_FACTURE.LibMo  as libelle, DEVIS_POSTE_PREST_MO_FACTURE.Pourcent ,DEVIS_POSTE_PREST_MO_FACTURE.TVA, ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * ((DEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVA' , ( DEVIS_POSTE_PREST_MO_FACTURE.Montant * ((100µDEVIS_POSTE_PREST_MO_FACTURE.TVA )/100 )) as 'MTVAC' ,  DEVIS_POSTE_PREST_MO_FACTURE.FactLibVisibleDevis, DEVIS_POSTE_PREST_MO_FACTURE.FactPrixVisibleDevis, DEVIS_POSTE_PREST_MO_FACTURE.Reduction, DEVIS_POSTE_PREST_MO_FACTURE.Nombre, DEVIS_POSTE_PREST_MO_FACTURE.LibelleUnite , 'MO' as 'TypeMATMO' , DEVIS_POSTE_PREST_MO_FACTURE.PrixVente,   DEVIS_POSTE_PREST_MO_FACTURE.Montant as 'MHTVA', DEVIS_POSTE_PREST_MO_FACTURE.PrestationOrdre as poo FROM DEVIS_POSTE_PREST_MO_FACTURE WHERE DEVIS_POSTE_PREST_MO_FACTURE.IDFacture='" + DBIDFacture + "' AND  DEVIS_POSTE_PREST_MO_FACTURE.IDPosteFacture = '" + idPoste + "' ORDER BY poo ;";



                // The rows come back as XML and are loaded into a DataSet below.
                string XMLList = SQLQuery.FnExecSelectQueryXML(sql);


                // Textual nulls and zero dates are blanked before parsing, so they arrive as empty
                // cells; the amount loop below skips an empty MHTVA.
                XMLList = XMLList.Replace("null", "");
                XMLList = XMLList.Replace("0000-00-00", "");

                XmlReader xmlReader = XmlReader.Create(new System.IO.StringReader(XMLList));
                DataSet DS = new DataSet();
                DS.ReadXml(xmlReader);
                // A poste whose query yields no table gets no controls at all.
                if (DS.Tables.Count > 0)
                {
                    decimal montantTotalPrestHTVA = 0;

                    // The title box holds the poste label, is read-only, and spans three of the
                    // four columns.
                    TBPoste[iPoste] = new myTextBox(idPoste, "", lib);
                    TBPoste[iPoste].BackColor = Color.LightBlue;
                    TBPoste[iPoste].ReadOnly = true;

                    TLPFacturePostesOptions.Controls.Add(TBPoste[iPoste]);
                    TLPFacturePostesOptions.SetColumnSpan(TBPoste[iPoste], 3);

                    // Every poste grid gets this same Name; they are told apart only by their
                    // array index.
                    DGVPoste[iPoste] = new DataGridView();
                    DGVPoste[iPoste].Name = "DGVPoste_Mat";
                    TLPFacturePostesOptions.Controls.Add(DGVPoste[iPoste]);

                    DGVPoste[iPoste].CellClick += new DataGridViewCellEventHandler(DGVPrestation_CellClick);


                    setDesignDGV(DGVPoste[iPoste]);

                    // Binding the first table creates one column per query field, in the query's
                    // order.
                    DGVPoste[iPoste].DataSource = DS.Tables[0];

                    // Columns 0 and 1 hold the facture line ID and the devis prestation ID; both
                    // are hidden.
                    DGVPoste[iPoste].Columns[0].Visible = false;
                    DGVPoste[iPoste].Columns[1].Visible = false;

                    // Maps each column to its index using the raw database header. The chain goes
                    // from the most to the least specific test: MHTVA would also match 'tva', and
                    // MTVAC would also match 'mtva' and 'tva', so moving 'tva' earlier would send
                    // those columns to indexTVA. The label test is a separate if, and its 'unit'
                    // exclusion keeps LibelleUnite from taking the label column.
                    for (int i = 1; i < DGVPoste[iPoste].ColumnCount; i++)
                    {

                        if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("libell") && !DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("unit"))
                        {

                            indexLib = i;
                        }
                        if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("htva"))
                        {
                            indexMHTVA = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("mtvac"))
                        {
                            indexMTVAC = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("mtva"))
                        {
                            indexMTVA = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("tva"))
                        {
                            indexTVA = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("pourcent"))
                        {
                            indexpcFacture = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("libvisibledevis"))
                        {
                            indexLibVisibleDevis = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("prixvisibledevis"))
                        {
                            indexPrixVisibleDevis = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("réduc"))
                        {
                            indexReduc = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("vente"))
                        {
                            indexPrixVente = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("nombre"))
                        {
                            indexNbr = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("idmatmo"))
                        {
                            indexIDMATMO = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("typematmo"))
                        {
                            indexTypeMATMO = i;
                        }
                        else if (DGVPoste[iPoste].Columns[i].HeaderText.ToLower().Contains("poo"))
                        {
                            indexPoo = i;
                        }

                        // Translation runs only after the tests above, so the matching always sees
                        // database names.
                        DGVPoste[iPoste].Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(DGVPoste[iPoste].Columns[i].HeaderText);

                    }

                    // The label column takes the free width; the helper columns named below are
                    // hidden.
                    DGVPoste[iPoste].Columns[indexLib].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                    DGVPoste[iPoste].Columns[indexLibVisibleDevis].Visible = false;
                    DGVPoste[iPoste].Columns[indexPrixVisibleDevis].Visible = false;
                    DGVPoste[iPoste].Columns[indexPrixVente].Visible = false;
                    DGVPoste[iPoste].Columns[indexNbr].Visible = false;
                    DGVPoste[iPoste].Columns[indexIDMATMO].Visible = false;
                    DGVPoste[iPoste].Columns[indexPoo].Visible = false;

                    // For each line, MHTVA is read and added to the sum before the same cell is
                    // overwritten with formatted text. Swapping the two steps would make the sum
                    // parse a string ending in €.
                    for (int iPrest = 0; iPrest < DGVPoste[iPoste].Rows.Count; iPrest++)
                    {
                        if (DGVPoste[iPoste].Rows[iPrest].Cells[indexMHTVA].Value.ToString() != "")
                        {
                            // The dot from the query is turned into a comma before decimal.Parse,
                            // so the sum relies on a culture with a comma decimal separator. Lines
                            // of 12.5 and 7.5 give 20.
                            montantTotalPrestHTVA += decimal.Parse(DGVPoste[iPoste].Rows[iPrest].Cells[indexMHTVA].Value.ToString().Replace('.', ','));
                        }

                        // Amount cells get a € suffix and the rate cell gets %. After this pass
                        // the cells hold text, not numbers.
                        int indexColActive = indexMHTVA;
                        DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value = FormatMgr.FnFormatNumber(DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive]) + "€";
                        indexColActive = indexMTVA;
                        DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value = FormatMgr.FnFormatNumber(DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive]) + "€";
                        indexColActive = indexMTVAC;
                        DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value = FormatMgr.FnFormatNumber(DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive]) + "€";
                        indexColActive = indexTVA;
                        DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value = FormatMgr.FnFormatNumber(DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive]) + "%";
                        indexColActive = indexpcFacture;
                        // Pourcent gets a % suffix without number formatting.
                        DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value = DGVPoste[iPoste].Rows[iPrest].Cells[indexColActive].Value + "%";

                    }

                    // Displays the poste sum computed in the loop above.
                    TBMontantTotalHTVAPoste[iPoste] = new myTextBox(idPoste, "", "MONTANT TOTAL POSTE HTVA:       " + FormatMgr.FnFormatNumber(montantTotalPrestHTVA) + " €");
                    TBMontantTotalHTVAPoste[iPoste].ReadOnly = true;
                    //// les boutons
                    BTModifPosteDescription[iPoste] = new myButton(idPoste, "", "MODIFIER DESCRIPTION");
                    // The handler reads the button's ID, which is the poste ID given to its
                    // constructor.
                    BTModifPosteDescription[iPoste].Click += new System.EventHandler(this.BTModifPosteDescription_Click);

                    TLPFacturePostesOptions.SetColumnSpan(TBMontantTotalHTVAPoste[iPoste], 2);

                    // The grid spans all four columns.
                    TLPFacturePostesOptions.SetColumnSpan(DGVPoste[iPoste], 4);
                    TLPFacturePostesOptions.Controls.Add(TBMontantTotalHTVAPoste[iPoste]);
                    TLPFacturePostesOptions.Controls.Add(BTModifPosteDescription[iPoste]);
                    TLPFacturePostesOptions.Controls.Add(BTAddPrestPoste[iPoste]);




                }
            }


        }
        /// <summary>
        /// Opens FrmAddPosteOptionInDevis modally for the clicked poste ID and the current devis,
        /// then rebuilds the view so the edited description shows.
        /// </summary>
        private void BTModifPosteDescription_Click(object sender, EventArgs e)
        {

            string idPoste = ((myButton)sender).ID.ToString();
            FrmAddPosteOptionInDevis frm = new FrmAddPosteOptionInDevis(this.DBIDDevis, true, false, idPoste, false);
            frm.ShowDialog();
            refreshFactureView();
        }
        /// <summary>
        /// Attached to every poste grid, but does nothing.
        /// </summary>
        private void DGVPrestation_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Gives a poste grid the same read-only look and single full-row selection as the
        /// designer's historic grid, except that columns are sized to their content instead of
        /// filling the width. FnLoadPostes then sets the label column alone to fill.
        /// </summary>
        private void setDesignDGV(DataGridView dgv)
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = Color.Silver;
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(128, 128, 255);
            dgv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.BackgroundColor = SystemColors.ControlDark;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = DockStyle.Fill;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(128, 128, 255);
            dgv.RowsDefaultCellStyle = dataGridViewCellStyle2;
            dgv.ScrollBars = ScrollBars.Vertical;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.Size = new Size(300, 180);
            dgv.TabIndex = 5;
        }
        /// <summary>
        /// Builds the client block from the '|' fields returned by clientMgr.getClientInfo. Fields
        /// 0 to 2 form the first line, fields 3-4 and 5-6 the next two, then fields 10 and 11 when
        /// present. Lines are separated by a bare carriage return.
        /// </summary>
        private void FnLoadClientData()
        {
            string _infoClient = clientMgr.getClientInfo(DBIDClient);
            string LBLText = "";
            LBLText += _infoClient.Split('|')[0] + " " + _infoClient.Split('|')[1] + " " + _infoClient.Split('|')[2];
            LBLText += "\r";
            LBLText += _infoClient.Split('|')[3] + " " + _infoClient.Split('|')[4];
            LBLText += "\r";
            LBLText += _infoClient.Split('|')[5] + " " + _infoClient.Split('|')[6];
            LBLText += "\r";
            // Fields 10 and 11 share one line, and each is added only when it is not empty.
            if (_infoClient.Split('|')[10] != "")
            {
                LBLText += _infoClient.Split('|')[10];
            }
            if (_infoClient.Split('|')[11] != "")
            {
                LBLText += " " + _infoClient.Split('|')[11];
            }
            // When field 12 is empty, the text saying the client is not subject to VAT is shown in
            // its place.
            if (_infoClient.Split('|')[12] != "")
            {
                LBLText += "\r" + _infoClient.Split('|')[12];
            }
            else
            {
                LBLText += "\rNon Assujetti à la TVA";
            }



            LBLInfoClient.TextAlign = ContentAlignment.TopLeft;

            LBLInfoClient.Text = LBLText;
            LBLInfoClient.BorderStyle = BorderStyle.FixedSingle;
        }
        /// <summary>
        /// When the box loses focus, its text is passed through
        /// TransformToSQLCompatible.RemoveWrongChar.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }
        private void FrmFicheFacture_Activated(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Empty, so the calls made to it after choosing a client or closing a historic facture
        /// have no effect.
        /// </summary>
        private void refreshFactureHistoricView()
        {
        }
        /// <summary>
        /// Header clicks, row -1, are ignored. For a data row, column 0 holds the facture ID; a new
        /// window opens only from the details column and only when a client is set, and its Load
        /// then works from that facture ID.
        /// </summary>
        private void DGVListObjFacture_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {


                string DBIDFacture = DGVListObjHistoricFactures.Rows[e.RowIndex].Cells[0].Value.ToString();
                if (e.ColumnIndex == indexFactureHistDetails && DBIDClient != "")
                {
                    FrmFicheFacture frm = new FrmFicheFacture(DBIDClient, DBIDDevis, DBIDFacture, true);
                    frm.ShowDialog();
                    refreshFactureHistoricView();
                }



            }

        }
        /// <summary>
        /// Fills the header from the stored facture. For a new facture it only sets the due date
        /// and hides the totals. The stored record is read as '|' fields: 0 number, 1 invoicing
        /// date, 2 due date, 3 paid index, 4 type ID, 5 percentage, 6 free text, 7 and 8 amounts,
        /// 11, 12 and 16 print flags, 13 sent date, 14 payment date.
        /// </summary>
        private void FnLoadFicheFacture()
        {
            /* données factures */
            FnLoadClientData();
            // nouvelle facture
            if (DBIDFacture == "")
            {

                // A professional client gets a due date one calendar month after the invoicing
                // date, any other client 15 days after it. The same rule appears in
                // CBClient_SelectedIndexChanged and DTPDateFactureStart_ValueChanged.
                if (clientMgr.isClientAProfessionnel(DBIDClient))
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
                }
                else
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
                }
                TBMontantFactureHTVA.Visible = false;
                TBFactureNRDetails.Visible = false;


            }
            // consultation d'une facture
            else
            {
                // A stored facture shows every document and lock action. Load then narrows Delete
                // and Unlock to the facture's lock state.
                TSBClose.Visible = TSBPreview.Visible = TSBPrintFacture.Visible = TSBEMailFacture.Visible = TSBShowDevis.Visible = TSBDelete.Visible = TSBUnlock.Visible = true;

                TBMontantFactureHTVA.Visible = true;
                TBFactureNRDetails.Visible = true;

                string infoFacture = FactureMgr.getFactureInfo(DBIDFacture);


                string txtReplace = infoFacture;
                string charSep = "|";
                int maxcol = (txtReplace.Length - infoFacture.Replace(charSep, "").Length) / charSep.Length;


                TBFactureNr.Text = infoFacture.Split('|')[0];

                if (infoFacture.Split('|')[1] != "")
                {
                    // Dates are cut by position from yyyy-MM-dd text: year from offset 0 for 4
                    // characters, month from 5 for 2, day from 8 for 2. Setting this picker fires
                    // DTPDateFactureStart_ValueChanged, which recomputes the due date, so the
                    // stored due date has to be assigned after it, as it is here.
                    DTPDateFactureStart.Value = new DateTime(int.Parse(infoFacture.Split('|')[1].Substring(0, 4)), int.Parse(infoFacture.Split('|')[1].Substring(5, 2)), int.Parse(infoFacture.Split('|')[1].Substring(8, 2)));
                }
                if (infoFacture.Split('|')[2] != "")
                {
                    DTPDateEcheance.Value = new DateTime(int.Parse(infoFacture.Split('|')[2].Substring(0, 4)), int.Parse(infoFacture.Split('|')[2].Substring(5, 2)), int.Parse(infoFacture.Split('|')[2].Substring(8, 2)));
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

                // The stored paid flag is used directly as the combo index, 0 for NON and 1 for
                // OUI. The payment date set at the end of this method overrides whatever the fired
                // handler put there.
                CBFactPayee.SelectedIndex = int.Parse(infoFacture.Split('|')[3]);
                RTBTextLibre.Text = infoFacture.Split('|')[6];
                // remplissage des données de la facture par requête facture


                CBTypeFacture.SelectedIndex = CBTypeFacture.getIndexForID(infoFacture.Split('|')[4]);

                // Must run after the type is selected. The type handler resets the percentage to
                // the devis acompte, to 100 or to 10, and this line puts the stored value back.
                NumPCMontantDevis.Value = decimal.Parse(infoFacture.Split('|')[5].Replace('.', ','));

                ClearFactureView();
                FnLoadPostes();

                // Stored amounts are read first; for an unlocked solde facture they are replaced
                // with the calculated balance below.
                MontantFactureHTVA = decimal.Parse(infoFacture.Split('|')[7].Replace(".", ","));
                MontantFactureTVAC = decimal.Parse(infoFacture.Split('|')[8].Replace('.', ','));


                // calcul du montant de la facture si non figée.
                if (!FactureMgr.getLocked(DBIDFacture))
                {
                    // For a solde facture the plain and reduced fields get the same balance. Other
                    // types read the reduced totals, and a locked facture uses the getters without
                    // recalculation.
                    if (CBTypeFacture.Text.ToLower().Contains("solde"))
                    {
                        this.MontantFactureHTVA = this.MontantFactureHTVAWithReduc = FactureMgr.calculateSoldeForFactureHTVAWithReduc(this.DBIDFacture, this.DBIDDevis);
                        this.MontantFactureTVAC = this.MontantFactureTVACWithReduc = FactureMgr.calculateSoldeForFactureTVACWithReduc(this.DBIDFacture, this.DBIDDevis);

                    }
                    else
                    {
                        this.MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReduc(this.DBIDFacture);
                        this.MontantFactureHTVAWithReduc = FactureMgr.getMontantFactureHTVAWithReduc(this.DBIDFacture);
                    }
                }
                else
                {
                    this.MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReducWithoutRecalculation(this.DBIDFacture);
                    this.MontantFactureHTVAWithReduc = FactureMgr.getMontantFactureHTVAWithReducWithoutRecalculation(this.DBIDFacture);
                }
                // The amount to pay shows the reduced TVAC total.
                TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(this.MontantFactureTVACWithReduc + "€");

                TBMontantFactureHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(this.MontantFactureHTVAWithReduc);

                TBFactureNRDetails.Text = "FACTURE:" + TBFactureNr.Text;

                FnFillTBReductionGlobale();



                // The three print flags are stored as text and converted back by myBoolParser.
                CKBPrintAdrChantier.Checked = myBoolParser.Parse(infoFacture.Split('|')[11]);
                CKBPrintCoord.Checked = myBoolParser.Parse(infoFacture.Split('|')[12]);
                CKBPrintNoDevis.Checked = myBoolParser.Parse(infoFacture.Split('|')[16]);

                // An empty or zero sent date maps to the sentinel, which the save path later
                // writes back as an empty value.
                if (infoFacture.Split('|')[13] == null || infoFacture.Split('|')[13] == "" || infoFacture.Split('|')[13] == "0000-00-00")
                {
                    DTPEnvoi.Value = defaultDateValueDate;
                }
                else
                {
                    DTPEnvoi.Value = new DateTime(int.Parse(infoFacture.Split('|')[13].Substring(0, 4)), int.Parse(infoFacture.Split('|')[13].Substring(5, 2)), int.Parse(infoFacture.Split('|')[13].Substring(8, 2)));
                }


                // Without a payment date the picker is disabled and set to the sentinel; with one
                // it is enabled. CBFactPayee was set earlier, so its handler cannot overwrite this
                // value.
                if (infoFacture.Split('|')[14] == null || infoFacture.Split('|')[14] == "" || infoFacture.Split('|')[14] == "0000-00-00")
                {
                    DTPDatePaiement.Enabled = false;
                    DTPDatePaiement.Value = defaultDateValueDate;
                }
                else
                {
                    DTPDatePaiement.Enabled = true;
                    DTPDatePaiement.Value = new DateTime(int.Parse(infoFacture.Split('|')[14].Substring(0, 4)), int.Parse(infoFacture.Split('|')[14].Substring(5, 2)), int.Parse(infoFacture.Split('|')[14].Substring(8, 2)));
                }


            }



        }
        /// <summary>
        /// Lists only the given devis, joined to its site address, and selects it. Unlike
        /// FnLoadListDevisForClient, there is no blank entry.
        /// </summary>
        private void FnLoadListDevisForClientAndDevis(string DBIDDevis)
        {
            CBDevis.Items.Clear();
            string sql = "SELECT DEVIS.ID as IdDevis, NumeroDevis,  AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, MontantHTVA FROM DEVIS, ADRESSE_CHANTIER WHERE     DEVIS.ID='" + DBIDDevis + "' AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID ORDER BY NumeroDevis DESC    ; ";
            string ListIDDEVIS = SQLQuery.FnExecSelectQuery(sql, 0);
            string txtReplace = ListIDDEVIS;
            string charSep = ";";
            int maxIDClient = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
            for (int j = 0; j < maxIDClient; j++)
            {
                string row = ListIDDEVIS.Split(';')[j];
                string sepPipe = "|";
                int maxcol = (row.Length - row.Replace(sepPipe, "").Length) / sepPipe.Length;

                // The item text reads 'NumeroDevis : rue no , CP localite [MontantHTVA€]' from
                // fields 1 to 6, with the devis ID as the item value.
                string textItem = row.Split('|')[1] + " : " + row.Split('|')[2] + " " + row.Split('|')[3] + " , " + row.Split('|')[4] + " " + row.Split('|')[5] + " [" + row.Split('|')[6] + "€]";
                CBDevis.Items.Add(new myCBItem(textItem, row.Split('|')[0]));

            }
            // Selecting index 0 assumes the query returned the devis; an empty list cannot take
            // this index.
            CBDevis.SelectedIndex = 0;

        }
        /// <summary>
        /// Adds a blank entry at index 0, which FnSaveFacture refuses, then one entry per
        /// TYPE_FACTURE row with Type as text and ID as value. The text matters, because later code
        /// picks behaviour by whether it contains acompte, inter or solde.
        /// </summary>
        private void FnFillCBTypeFacture()
        {
            CBTypeFacture.Items.Add(new myCBItem("", ""));
            CBTypeFacture.SelectedIndex = 0;
            string sql = "SELECT ID as IdTypeFacture, Type FROM TYPE_FACTURE ; ";
            string typeFacture = SQLQuery.FnExecSelectQuery(sql, 0);
            string txtReplace = typeFacture;
            string charSep = ";";
            int i = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
            for (int j = 0; j < i; j++)
            {
                string typeFacturetxt = typeFacture.Split(';')[j];
                string sepPipe = "|";
                int maxcol = (typeFacturetxt.Length - typeFacturetxt.Replace(sepPipe, "").Length) / sepPipe.Length;

                string textItem = typeFacturetxt.Split('|')[1];
                CBTypeFacture.Items.Add(new myCBItem(textItem, typeFacturetxt.Split('|')[0]));

            }


        }

        /// <summary>
        /// appelé qd CBClient change.
        /// </summary>
        /// <param name="DBIDClient"></param>

        private void FnLoadListDevisForClient(string DBIDClient)
        {
            // A blank first entry is added, so CBDevis_SelectedIndexChanged can treat an empty
            // text as no devis chosen.
            CBDevis.Items.Clear();
            CBDevis.Items.Add(new myCBItem("", ""));
            // Only active devis of this client whose number starts with D and has at least three
            // characters, newest numbers first.
            string sql = "SELECT DEVIS.ID as IdDevis, NumeroDevis,  AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, MontantHTVA FROM DEVIS, ADRESSE_CHANTIER WHERE DEVIS.Active='1' AND DEVIS.IDClient='" + DBIDClient + "' AND DEVIS.IDAddresseChantier = ADRESSE_CHANTIER.ID AND  DEVIS.NumeroDevis LIKE 'D%__'  ORDER BY NumeroDevis DESC    ; ";
            string ListIDDEVIS = SQLQuery.FnExecSelectQuery(sql, 0);
            string txtReplace = ListIDDEVIS;
            string charSep = ";";
            int maxIDClient = (txtReplace.Length - txtReplace.Replace(charSep, "").Length) / charSep.Length;
            for (int j = 0; j < maxIDClient; j++)
            {
                string row = ListIDDEVIS.Split(';')[j];
                string sepPipe = "|";
                int maxcol = (row.Length - row.Replace(sepPipe, "").Length) / sepPipe.Length;

                string textItem = row.Split('|')[1] + " : " + row.Split('|')[2] + " " + row.Split('|')[3] + " , " + row.Split('|')[4] + " " + row.Split('|')[5] + " [" + row.Split('|')[6] + "€]";
                CBDevis.Items.Add(new myCBItem(textItem, row.Split('|')[0]));

            }

        }
        /// <summary>
        /// Cleans the text of every myTextBox in TLPData, saves without a message and without
        /// redrawing, and closes the window only if the save succeeded.
        /// </summary>
        private void TSBClose_Click(object sender, EventArgs e)
        {
            foreach (Control c in TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                {
                    ((myTextBox)c).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)c).Text);
                }
            }

            if (FnSaveFacture(false, false))
            {
                this.Close();
            }
        }

        /// <summary>
        /// Doubles each backslash and then each single quote, so a text with one quote and one
        /// backslash comes out with two of each. Null is returned unchanged.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Same save with the poste view redrawn afterwards.
        /// </summary>
        private bool FnSaveFacture(bool showPopupOK)
        {
            return FnSaveFacture(showPopupOK, true);
        }
        /// <summary>
        /// Validates the header and then inserts or updates the facture. A new facture is inserted,
        /// its lines are copied from the devis, and the method then calls itself, so the update
        /// path recalculates the amounts and rewrites the header. Returns false, after showing a
        /// message, on any refusal or database failure.
        /// </summary>
        private bool FnSaveFacture(bool showPopupOK, bool refreshScreen) // appel par TSBPRINT
        {
            // A client and a devis must both be set; in mode one the devis comes from CBDevis
            // through TSBSave_Click.
            if (DBIDDevis == "" || DBIDClient == "")
            {
                MessageBox.Show("La facture n'a pas pu être enregistrée\r\nVeuillez choisir un client et devis", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Index 0 is the blank type added by FnFillCBTypeFacture.
            if (CBTypeFacture.SelectedIndex == 0)
            {
                MessageBox.Show("La facture n'a pas pu être enregistrée\r\nVeuillez choisir un type de facture", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // The percentage cap applies only to types not containing 'solde'. A new facture is
            // checked against the percentage already billed for the devis.
            if (DBIDFacture == "" && !CBTypeFacture.Text.ToLower().Contains("solde") && !FactureMgr.checkFactureCanBeAddedPCent(DBIDDevis, NumPCMontantDevis.Value))
            {
                MessageBox.Show("La facture n'a pas pu être crée.\r\nLe total des pourcentage de facture dépasse 100%\r\nTotal: " + FactureMgr.getFacturePCentForDevis(DBIDDevis) + "%", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
            // For an existing facture, its own old percentage is replaced by the new one. The
            // message computes the new total as new + devis total - current; with 70 billed in
            // all, 20 of it by this facture, entering 40 shows 90.
            if (DBIDFacture != "" && !CBTypeFacture.Text.ToLower().Contains("solde") && !FactureMgr.checkFactureCanBeSavedPCent(DBIDDevis, DBIDFacture, NumPCMontantDevis.Value))
            {
                MessageBox.Show("La facture n'a pas pu être enregistrée\r\nLe total des pourcentage de facture dépasse 100%\r\nTotal actuel: " + FactureMgr.getFacturePCentForDevis(DBIDDevis) + "%\r\nPourcentage Facture en cours actuel: " + FactureMgr.getFacturePCent(DBIDFacture) + "%\r\nNouveau Pourcentage Facture en cours: " + NumPCMontantDevis.Value + "%\r\nNouveau total: " + (NumPCMontantDevis.Value + FactureMgr.getFacturePCentForDevis(DBIDDevis) - FactureMgr.getFacturePCent(DBIDFacture)) + "%", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }


            // From here on, a facture exists or is about to, so the document actions are shown and
            // the devis can no longer be changed.
            TSBClose.Visible = TSBPreview.Visible = TSBPrintFacture.Visible = true;
            TSBEMailFacture.Visible = true;
            TSBDelete.Visible = true;
            TSBUnlock.Visible = true;
            CBDevis.Enabled = false;
            if (DBIDFacture == "")
            {
                // At most one acompte and one solde per devis. An intermediate facture is refused
                // once a solde exists and, when no acompte exists, needs the user's confirmation.
                if (CBTypeFacture.Text.ToLower().Contains("acompte") && FactureMgr.checkForFactureAcompte(DBIDDevis))
                {
                    MessageBox.Show("Il existe déjà une facture d'acompte pour ce devis.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return false;
                }
                else
                    if (CBTypeFacture.Text.ToLower().Contains("solde") && FactureMgr.checkForFactureSolde(DBIDDevis))
                {
                    MessageBox.Show("Il existe déjà une facture de solde pour ce devis.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    return false;
                }
                else
                if (CBTypeFacture.Text.ToLower().Contains("inter"))
                {
                    if (FactureMgr.checkForFactureSolde(DBIDDevis))
                    {
                        MessageBox.Show("Il existe déjà une facture de solde pour ce devis et il n'est plus possible d'ajouter de factures intermédiaires", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Question);
                        return false;
                    }
                    else
                        if (!FactureMgr.checkForFactureAcompte(DBIDDevis))
                    {
                        // Answering No aborts the save before any number is requested or any row
                        // written.
                        var result1 = MessageBox.Show("Il n'existe pas de facture d'acompte pour ce devis.\r\nVeuillez confirmer la création d'une facture intermédiaire sans acompte.", "Attention", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (result1 == DialogResult.No)
                        {
                            return false;
                        }
                    }
                }


                // A facture number is requested only once every refusal above has been passed.
                this.TBFactureNr.Text = RefMgr.getNewNumeroFacture();
                bool isPaye = this.CBFactPayee.Text == "OUI" ? true : false;

                // A null string concatenates as empty text, so an unpaid facture is inserted with
                // '' as its payment date; only OUI at index 1 supplies a date.
                string DTPDatePaiement = null;
                if (this.CBFactPayee.SelectedIndex == 1)
                {
                    DTPDatePaiement = this.DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string DTPEnvoi = null;
                // The sentinel date means not sent, which likewise ends up as ''.
                if (this.DTPEnvoi.Value.ToString("yyyy-MM-dd") != this.defaultDateValue)
                {
                    DTPEnvoi = this.DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }
                // The reduction is read from the devis at insert time.
                decimal Reduction = DevisMgr.getNumPCReducGlobale(this.DBIDDevis);

                // The amounts inserted here are the current field values; the update in the
                // recursive call recalculates them. MontantDevisTVAC and PCReducFastAccepted are
                // copied from the DEVIS row by sub-selects, and the product there is zero whenever
                // isReducFastAcceptedValid is zero.
                string sql = "INSERT INTO `FACTURE` " +
                            " (`ID`, `IDDevis`, `IDClient`, `NumeroFacture`, `DateFacturation`, `AddrFactRue`, `AddrFactNo`, `AddrFactCP`, `AddrFactLocalite`, `MontantHTVA`, `MontantTVAC`, `Paye`, `TypeFacture`, `DateEcheance`, `PCsurTotal` " +
                            " , `PrintAdrChantier`, `TexteLibre`, `PrintCoordonnees` " +
                            " , `DatePaiement`, `DatePrintEnvoi`, `Reduction`, `PrintNoDevis` " +
                            " ,  `MontantDevisTVAC`" +
                            " , `PCReducFastAccepted` " +
                            " ) " +
                            " VALUES (NULL, '" + DBIDDevis + "', '" + DBIDClient + "', '" + this.TBFactureNr.Text + "', " +
                            " '" + this.DTPDateFactureStart.Value.ToString("yyyy-MM-dd") + "', '', '', '', '', '" + MontantFactureHTVA + "', '" + MontantFactureTVAC + "', " +
                            " '" + (isPaye == false ? "0" : "1") + "', '" + ((myCBItem)this.CBTypeFacture.SelectedItem).getID() + " ', '" + this.DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', '" + this.NumPCMontantDevis.Value + " ' " +
                            " , '" + myBoolParser.Parse(this.CKBPrintAdrChantier.Checked) + "', '" + EscapeSqlText(this.RTBTextLibre.Text) + "', '" + myBoolParser.Parse(this.CKBPrintCoord.Checked) + "' " +
                            " ,  '" + DTPDatePaiement + "',  '" + DTPEnvoi + "',  '" + Reduction + "' , '" + myBoolParser.Parse(this.CKBPrintNoDevis.Checked) + "'" +
                            " , (SELECT DEVIS.MontantTVAC FROM DEVIS WHERE DEVIS.ID = '" + this.DBIDDevis + "')  " +
                            " , (SELECT (DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted) as PCReducFast FROM DEVIS WHERE DEVIS.ID = '" + this.DBIDDevis + "')  " +
                            " );";
                // A negative result counts as failure; otherwise it is the new FACTURE ID that the
                // line copy below needs.
                int result = SQLQuery.FnExecInsertQueryREturnID(sql);
                if (result >= 0)
                {
                    this.DBIDFacture = result.ToString();
                    bool succAddPresttoDB = false;
                    // Acompte and intermediate factures share one copy routine, while solde uses
                    // its own. A type matching none of the three leaves succAddPresttoDB false,
                    // and the save reports failure.
                    if (CBTypeFacture.Text.ToLower().Contains("acompte"))
                    {
                        succAddPresttoDB = FnAddPrestationInFactureAcompteInter(showPopupOK);
                    }
                    else
                        if (CBTypeFacture.Text.ToLower().Contains("inter"))
                    {
                        succAddPresttoDB = FnAddPrestationInFactureAcompteInter(showPopupOK);
                    }
                    else
                        if (CBTypeFacture.Text.ToLower().Contains("solde"))
                    {
                        succAddPresttoDB = FnAddPrestationInFactureSolde(showPopupOK);
                    }
                    if (!succAddPresttoDB)
                    {
                        MessageBox.Show("La facture n'a pas pu être enregistrée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // With DBIDFacture now set, the recursive call takes the update path; it
                    // recalculates the amounts, rebuilds the lines and redraws the view.
                    return FnSaveFacture(false);
                }
                else
                {
                    MessageBox.Show("La facture n'a pas pu être enregistrée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {

                // calcul du montant de la facture si non figée.
                if (!FactureMgr.getLocked(DBIDFacture))
                {
                    // An unlocked solde facture gets the calculated balance in both its plain and
                    // reduced totals; other unlocked types read their totals from FactureMgr.
                    if (CBTypeFacture.Text.ToLower().Contains("solde"))
                    {
                        this.MontantFactureHTVA = this.MontantFactureHTVAWithReduc = FactureMgr.calculateSoldeForFactureHTVAWithReduc(this.DBIDFacture, this.DBIDDevis);
                        this.MontantFactureTVAC = this.MontantFactureTVACWithReduc = FactureMgr.calculateSoldeForFactureTVACWithReduc(this.DBIDFacture, this.DBIDDevis);

                    }
                    else
                    {
                        // These plain totals are what the update below writes to MontantHTVA and
                        // MontantTVAC.
                        MontantFactureTVAC = FactureMgr.getMontantFactureTVAC(DBIDFacture);
                        this.MontantFactureHTVA = FactureMgr.getMontantFactureHTVA(DBIDFacture);
                    }
                }
                else
                {
                    MontantFactureTVAC = FactureMgr.getMontantFactureTVACWithoutRecalculation(this.DBIDFacture);
                    this.MontantFactureHTVA = FactureMgr.getMontantFactureHTVAWithoutRecalculation(this.DBIDFacture);
                }

                // The paid flag is written as '1' or '0' from the combo text.
                string isPaye = this.CBFactPayee.Text == "OUI" ? "1" : "0";


                string DTPDatePaiement = null;
                if (this.CBFactPayee.SelectedIndex == 1)
                {
                    DTPDatePaiement = this.DTPDatePaiement.Value.ToString("yyyy-MM-dd");
                }
                string DTPEnvoi = null;
                if (this.DTPEnvoi.Value.ToString("yyyy-MM-dd") != this.defaultDateValue)
                {
                    DTPEnvoi = this.DTPEnvoi.Value.ToString("yyyy-MM-dd");
                }





                // An unlocked facture also refreshes the billing address from CLIENT and
                // MontantDevisTVAC, Reduction and PCReducFastAccepted from the devis. Amounts and
                // the percentage are written with a dot separator, so 12,5 becomes 12.5.
                string sql = "";
                if (!FactureMgr.getLocked(DBIDFacture))
                {
                    sql =
                        "UPDATE `FACTURE` SET " +
                        "`DateFacturation` = '" + this.DTPDateFactureStart.Value.ToString("yyyy-MM-dd") + "', " +
                        " `AddrFactRue` = " +
                        " ( SELECT AdrFactRue FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ) " +
                        " , " +
                        "`AddrFactNo` = ( SELECT AdrFactNo FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                        "`AddrFactCP` = ( SELECT AdrFactCP FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                        "`AddrFactLocalite` = ( SELECT AdrFactLoc FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                        "`MontantHTVA` = '" + this.MontantFactureHTVA.ToString().Replace(",", ".") + "', " +
                        "`MontantTVAC` = '" + this.MontantFactureTVAC.ToString().Replace(",", ".") + "', " +
                        "`Paye` = '" + isPaye + "', " +
                        "`TypeFacture` = '" + ((myCBItem)this.CBTypeFacture.SelectedItem).getID() + "', " +
                        "`DateEcheance` = '" + this.DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', " +
                        "`PCsurTotal` = ' " + this.NumPCMontantDevis.Value.ToString().Replace(",", ".") + "' " +
                        ", " +
                        " PrintAdrChantier='" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "' " +
                        ", " +
                        " TexteLibre='" + EscapeSqlText(RTBTextLibre.Text) + "' " +
                        ", " +
                        " PrintCoordonnees='" + myBoolParser.Parse(CKBPrintCoord.Checked) + "' " +
                        ", " +
                        " DatePaiement='" + DTPDatePaiement + "' " +
                        ", " +
                        " DatePrintEnvoi='" + DTPEnvoi + "' " +
                        " , " +
                        " PrintNoDevis='" + myBoolParser.Parse(CKBPrintNoDevis.Checked) + "'," +
                        "   `MontantDevisTVAC`" + "=(SELECT DEVIS.MontantTVAC FROM DEVIS WHERE DEVIS.ID = '" + this.DBIDDevis + "') " +
                        ",   `Reduction`" + "=(SELECT DEVIS.NumPCReducGlobale FROM DEVIS WHERE DEVIS.ID = '" + this.DBIDDevis + "')" +
                        ",   `PCReducFastAccepted`" + "=(SELECT (DEVIS.isReducFastAcceptedValid * DEVIS.PCReducFastAccepted) FROM DEVIS WHERE DEVIS.ID = '" + this.DBIDDevis + "')  " +

                        "WHERE `FACTURE`.`ID` = '" + DBIDFacture + "'";
                }
                else
                {
                    // The locked form leaves out the three devis-derived columns, so those values
                    // stay as they were stored; the billing address is still refreshed from
                    // CLIENT.
                    sql =
                       "UPDATE `FACTURE` SET " +
                       "`DateFacturation` = '" + this.DTPDateFactureStart.Value.ToString("yyyy-MM-dd") + "', " +
                       " `AddrFactRue` = " +
                       " ( SELECT AdrFactRue FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ) " +
                       " , " +
                       "`AddrFactNo` = ( SELECT AdrFactNo FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                       "`AddrFactCP` = ( SELECT AdrFactCP FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                       "`AddrFactLocalite` = ( SELECT AdrFactLoc FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ), " +
                       "`MontantHTVA` = '" + this.MontantFactureHTVA.ToString().Replace(",", ".") + "', " +
                       "`MontantTVAC` = '" + this.MontantFactureTVAC.ToString().Replace(",", ".") + "', " +
                       "`Paye` = '" + isPaye + "', " +
                       "`TypeFacture` = '" + ((myCBItem)this.CBTypeFacture.SelectedItem).getID() + "', " +
                       "`DateEcheance` = '" + this.DTPDateEcheance.Value.ToString("yyyy-MM-dd") + "', " +
                       "`PCsurTotal` = ' " + this.NumPCMontantDevis.Value.ToString().Replace(",", ".") + "' " +
                       ", " +
                       " PrintAdrChantier='" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "' " +
                       ", " +
                       " TexteLibre='" + EscapeSqlText(RTBTextLibre.Text) + "' " +
                       ", " +
                       " PrintCoordonnees='" + myBoolParser.Parse(CKBPrintCoord.Checked) + "' " +
                       ", " +
                       " DatePaiement='" + DTPDatePaiement + "' " +
                       ", " +
                       " DatePrintEnvoi='" + DTPEnvoi + "' " +
                       " , " +
                       " PrintNoDevis='" + myBoolParser.Parse(CKBPrintNoDevis.Checked) + "'" +
                       " " +

                       "WHERE `FACTURE`.`ID` = '" + DBIDFacture + "'";
                }

                // A failed header update stops the save before any line is touched.
                bool SQLMAJClient = SQLQuery.FnExecUpdateQuery(sql);
                if (SQLMAJClient)
                {


                    // génération du tableau des postes et prestations
                    if (!FactureMgr.getLocked(DBIDFacture))
                    {
                        // For an unlocked facture, all postes and lines are deleted and copied
                        // again from the devis, so edits made on the devis reach the facture at
                        // every save.
                        if (FnUpdateFacturePoste__MAT_MO(showPopupOK, refreshScreen))
                        {
                            if (showPopupOK)
                            {
                                MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            return true;
                        }
                        else
                        {
                            MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }
                    else // facture déjà figée, on free l'update
                    {

                        // A locked facture keeps its lines; only the header columns above were
                        // rewritten.
                        if (showPopupOK)
                        {
                            MessageBox.Show("Modifications enregistrées, facture non modifiée car figée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        return true;


                    }
                }
                else
                {
                    MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

        }
        /// <summary>
        /// Always returns false; intermediate factures go through
        /// FnAddPrestationInFactureAcompteInter instead.
        /// </summary>
        private bool FnAddPrestationInFactureIntermediaire(bool showPopupOK)
        {
            return false;
        }


        #region    appel lors des facture d'acompte ou intermédiaire
        /// <summary>
        /// Copies the devis into the facture tables at the chosen percentage. For each devis poste,
        /// in display order, it reuses or creates the DEVIS_POSTE_FACTURE row, inserts one line per
        /// material and labour prestation with Pourcent set to the percentage and Montant at 0,
        /// fills those lines' descriptive and price fields from the devis, then computes Montant.
        /// Returns false as soon as a checked insert or update reports failure.
        /// </summary>
        private bool FnAddPrestationInFactureAcompteInter(bool showPopupOK)
        {

            /* la table DEVIS_POSTE_FACTURE permet de lister tous les postes associé à une facture */
            /* la table DEVIS_POSTE_PREST_MAT_FACTURE permet de lister toutes les prestations MAT associé à une facture avec pourcentage du total*/
            /* la table DEVIS_POSTE_PREST_MO_FACTURE permet de lister toutes les prestations MO associé à une facture  avec pourcentage du total*/

            if (DBIDFacture == "")
            {
                // Lines cannot be attached without a facture ID.
                return false;
            }

            string sql = "";
            string DBposte = "";
            string txtReplace = ";";

            // Read once, so every line of the facture gets the same percentage.
            decimal PCofTotalMontant = NumPCMontantDevis.Value;

            sql = "select DEVIS_POSTE.ID FROM DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + DBIDDevis + "' ORDER BY DEVIS_POSTE.PosteOptionOrdre ;";
            string ListIDPoste = SQLQuery.FnExecSelectQuery(sql);

            // Removing the pipes leaves each ';' entry as a bare poste ID.
            ListIDPoste = ListIDPoste.Replace("|", "");

            // One iteration per ';'-ended poste ID.
            int maxrow = (ListIDPoste.Length - ListIDPoste.Replace(txtReplace, "").Length) / txtReplace.Length;
            for (int i = 0; i < maxrow; i++)
            {
                string currentPosteID = ListIDPoste.Split(';')[i];


                // enregistrement dans la table.
                int lastIDPosteFActure = 0;

                // A poste already copied for this facture is reused, so a repeated call does not
                // duplicate postes.
                sql = "SELECT COUNT(*) FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + currentPosteID + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                int nCount = SQLQuery.FnExecSelectCount(sql);

                if (nCount == 0)
                {
                    sql = "INSERT INTO `DEVIS_POSTE_FACTURE` " +
                        "(`IDDevisPoste`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture` " +
                        ", `PosteOptionOrdre`" +
                        ") " +
                        "SELECT DEVIS_POSTE.ID, DEVIS_POSTE.Libelle, DEVIS_POSTE.Description, DEVIS_POSTE.DescriptionDevis, DEVIS_POSTE.DescriptionFacture, DEVIS_POSTE.ShowDescriptionFacture" +
                        ", DEVIS_POSTE.PosteOptionOrdre" +
                        " FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID='" + currentPosteID + "' ;";

                    // An ID of 0 is treated as failure. The INSERT ... SELECT lists no IDFacture
                    // column, so the facture ID is set afterwards by the separate update below.
                    lastIDPosteFActure = SQLQuery.FnExecInsertQueryREturnID(sql);
                    if (lastIDPosteFActure == 0)
                    {
                        return false;
                    }
                    // modif idfacture
                    sql =
                        "UPDATE `DEVIS_POSTE_FACTURE` SET " +
                        "`IDFacture` = '" + DBIDFacture + "' " +
                        "WHERE `DEVIS_POSTE_FACTURE`.`ID` = '" + lastIDPosteFActure + "';";

                    // The poste row stays linked to the facture only if this update succeeds.
                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }

                }
                else
                {
                    // Reuses the ID of the existing poste copy for the lines below.
                    sql = "SELECT ID FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + currentPosteID + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                    lastIDPosteFActure = int.Parse(SQLQuery.FnExecSelectIDQuery(sql));

                }



                //Partie MATERIAUX
                //récupère les IDs prestations des relevés 
                sql = "SELECT DEVIS_POSTE_PREST_MAT.ID as idPrest from DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.IDPoste =  '" + currentPosteID + "';";
                // IDs of the devis material prestations of this poste, read as bare ';'-ended
                // values once the pipes are removed.
                DBposte = SQLQuery.FnExecSelectQuery(sql, 0);
                DBposte = DBposte.Replace("|", "");

                txtReplace = ";";
                int maxPrest = (DBposte.Length - DBposte.Replace(txtReplace, "").Length) / txtReplace.Length;

                // One multi-row insert per poste. Each VALUES tuple holds the facture ID, the
                // devis prestation ID, the percentage with a dot separator, a zero amount and the
                // facture poste ID, so two prestations give '( ... ) , ( ... ) ;'.
                string sqlB = "INSERT INTO `DEVIS_POSTE_PREST_MAT_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";

                for (int j = 0; j < maxPrest; j++)
                {
                    if (j != 0)
                    {
                        sqlB = sqlB + " , ";
                    }
                    string idPrest = DBposte.Split(';')[j];
                    sqlB = sqlB + " ( NULL, '" + DBIDFacture + "', '" + idPrest + "', '" + PCofTotalMontant.ToString().Replace(",", ".") + "', " + "'0'" + " , '" + lastIDPosteFActure + "') ";


                }
                sqlB = sqlB + " ; ";
                sql = "";

                // A poste without material would leave a bare VALUES clause, so the insert and the
                // updates are skipped in that case.
                if (maxPrest > 0)
                {
                    // recopiage des prestations d'un poste pour pdf
                    SQLQuery.FnExecInsertQuery(sqlB);

                    // These updates filter on the facture ID only, so each pass refreshes every
                    // material line of the facture, including those from earlier postes; the
                    // copied values come out the same each time.
                    sql = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                         "`Marque` =(SELECT Marque FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "`Description` =(SELECT Description FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation), " +
                        "`Code` =(SELECT Code FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "   " +
                        "`ReferenceFournisseur` =(SELECT ReferenceFournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "`Fournisseur` =(SELECT Fournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                        "        " +
                        ", `LibMat` =(SELECT Libelle FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                        ", `LibelleUnite` =(SELECT TYPE_UNITE_MATERIAUX.Libelle FROM TYPE_UNITE_MATERIAUX, MATERIAUX,DEVIS_POSTE_PREST_MAT WHERE TYPE_UNITE_MATERIAUX.ID= MATERIAUX.IDTypeUnite AND MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                          "    " +
                          ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MAT.PrestationOrdre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation )     " +

                          "     " +
                        "WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";




                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }


                    // Quantity, reduction, price and TVA rate are copied from the devis line, and
                    // the Montant below is computed from them.
                    sql = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                         "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                         "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                         "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation) " +
                         ", `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation)   " +
                        "WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";

                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }


                    // Montant = PrixVente × Nombre × (100 - Reduction)/100 × Pourcent/100, taken
                    // from the devis line. With 20, 5, 10 and 30 this gives 20 × 5 × 0.9 × 0.3 =
                    // 27.
                    sql = "UPDATE `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                        "`Montant` = " +
                        "(  " +
                            "SELECT DEVIS_POSTE_PREST_MAT.PrixVente*DEVIS_POSTE_PREST_MAT.Nombre* (( 100-DEVIS_POSTE_PREST_MAT.Reduction) /100) * DEVIS_POSTE_PREST_MAT_FACTURE.Pourcent/100 " +
                            "FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation " +
                        ") " +
                        "WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";

                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }
                }
                //Partie MAIN D'OEUVRE
                //récupère les IDs prestations des relevés 
                sql = "SELECT DEVIS_POSTE_PREST_MO.ID as idPrest from DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.IDPoste =  '" + currentPosteID + "';";
                // Labour lines follow the same steps as the material part above.
                DBposte = SQLQuery.FnExecSelectQuery(sql, 0);
                DBposte = DBposte.Replace("|", "");

                txtReplace = ";";
                maxPrest = (DBposte.Length - DBposte.Replace(txtReplace, "").Length) / txtReplace.Length;

                sqlB = "INSERT INTO `DEVIS_POSTE_PREST_MO_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";

                for (int j = 0; j < maxPrest; j++)
                {
                    if (j != 0)
                    {
                        sqlB = sqlB + " , ";
                    }
                    string idPrest = DBposte.Split(';')[j];
                    sqlB = sqlB + " ( NULL, '" + DBIDFacture + "', '" + idPrest + "', '" + PCofTotalMontant.ToString().Replace(",", ".") + "', " + "'0'" + " , '" + lastIDPosteFActure + "') ";


                }
                sqlB = sqlB + " ; ";

                // Only the insert depends on the poste having labour; the updates below run in any
                // case and simply refresh labour lines copied for earlier postes.
                if (maxPrest > 0)
                {
                    // recopiage des prestations d'un poste pour pdf
                    SQLQuery.FnExecInsertQuery(sqlB);
                }
                // Copies the labour label, unit and order from MAINOEUVRE and the devis line.
                sql = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                     "" +
                    "`LibMO` =(SELECT Libelle FROM MAINOEUVRE, DEVIS_POSTE_PREST_MO WHERE MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    ", `LibelleUnite` =(SELECT TYPE_UNITE_MAINOEUVRE.Libelle FROM TYPE_UNITE_MAINOEUVRE, MAINOEUVRE,DEVIS_POSTE_PREST_MO WHERE TYPE_UNITE_MAINOEUVRE.ID= MAINOEUVRE.IDTypeUnite AND MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    "  " +
                    "  " +
                          ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MO.PrestationOrdre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation )     " +
                    "     " +
                    "WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";

                if (!SQLQuery.FnExecUpdateQuery(sql))
                {
                    return false;
                }

                sql = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                     "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                     "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                     "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation) " +
                    ", `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation)   " +
                    "WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";

                if (!SQLQuery.FnExecUpdateQuery(sql))
                {
                    return false;
                }

                // Same Montant formula as for the material lines, applied to every labour line of
                // the facture.
                sql = "UPDATE `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                        "`Montant` = " +
                        "(  " +
                            "SELECT DEVIS_POSTE_PREST_MO.PrixVente*DEVIS_POSTE_PREST_MO.Nombre* (( 100-DEVIS_POSTE_PREST_MO.Reduction) /100) * DEVIS_POSTE_PREST_MO_FACTURE.Pourcent/100 " +
                            "FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation " +
                        ") " +
                        "WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFACTURE` = '" + DBIDFacture + "';";

                if (!SQLQuery.FnExecUpdateQuery(sql))
                {
                    return false;
                }


            }


            return true;
        }
        #endregion
        /// <summary>
        /// The client reference comes from the devis.
        /// </summary>
        private void FnFillTBRefClient()
        {
            this.TBRefClient.Text = DevisMgr.getRefClient(this.DBIDDevis);
        }
        /// <summary>
        /// While unlocked, the reduction text is read from the devis; once locked, it is read from
        /// the facture's own stored values.
        /// </summary>
        private void FnFillTBReductionGlobale()
        {
            if (!FactureMgr.getLocked(DBIDFacture))
            {
                this.TBReductionGlobale.Text = DevisMgr.getDevisReducFastAcceptAndReducGobal(DBIDDevis);
            }
            else
            {
                this.TBReductionGlobale.Text = FactureMgr.getFactureReducFastAcceptAndReducGlobal(DBIDFacture);
            }
        }
        /// <summary>
        /// Copies postes and lines like FnAddPrestationInFactureAcompteInter, then sets each line's
        /// Montant to what remains unbilled: the devis total for that prestation minus what
        /// non-solde factures already billed for it, floored at zero. Returns false as soon as a
        /// checked step fails.
        /// </summary>
        private bool FnAddPrestationInFactureSolde(bool showPopupOK)
        {
            /* la table DEVIS_POSTE_FACTURE permet de lister tous les postes associé à une facture */
            /* la table DEVIS_POSTE_PREST_MAT_FACTURE permet de lister toutes les prestations MAT associé à une facture avec pourcentage du total*/
            /* la table DEVIS_POSTE_PREST_MO_FACTURE permet de lister toutes les prestations MO associé à une facture  avec pourcentage du total*/

            if (DBIDFacture == "")
            {
                return false;
            }

            string sql = "";
            string DBposte = "";
            string txtReplace = ";";
            string row = "";
            int maxrow = 0;
            int maxPrest = 0;
            // For a solde facture this is 100, because the type handler sets it and disables the
            // control; it only fills the Pourcent column.
            decimal PCofTotalMontant = NumPCMontantDevis.Value;

            sql = "select DEVIS_POSTE.ID FROM DEVIS_POSTE WHERE DEVIS_POSTE.IDDevis='" + DBIDDevis + "' ORDER BY DEVIS_POSTE.PosteOptionOrdre ;";
            string ListIDPoste = SQLQuery.FnExecSelectQuery(sql);

            ListIDPoste = ListIDPoste.Replace("|", "");


            maxrow = (ListIDPoste.Length - ListIDPoste.Replace(txtReplace, "").Length) / txtReplace.Length;

            for (int i = 0; i < maxrow; i++)
            {
                string currentPosteID = ListIDPoste.Split(';')[i];


                // enregistrement dans la table.
                int lastIDPosteFActure = 0;

                // As in the acompte routine, an existing poste copy for this facture is reused
                // rather than duplicated.
                sql = "SELECT COUNT(*) FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + currentPosteID + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                int nCount = SQLQuery.FnExecSelectCount(sql);

                if (nCount == 0)
                {
                    sql = "INSERT INTO `DEVIS_POSTE_FACTURE` (`IDDevisPoste`, `Libelle`, `Description`, `DescriptionDevis`, `DescriptionFacture`, `ShowDescriptionFacture`, `PosteOptionOrdre`) SELECT DEVIS_POSTE.ID, DEVIS_POSTE.Libelle, DEVIS_POSTE.Description, DEVIS_POSTE.DescriptionDevis, DEVIS_POSTE.DescriptionFacture, DEVIS_POSTE.ShowDescriptionFacture, DEVIS_POSTE.PosteOptionOrdre FROM DEVIS_POSTE WHERE DEVIS_POSTE.ID='" + currentPosteID + "' ;";

                    lastIDPosteFActure = SQLQuery.FnExecInsertQueryREturnID(sql);
                    if (lastIDPosteFActure == 0)
                    {
                        return false;
                    }
                    // modif idfacture
                    sql = "UPDATE `DEVIS_POSTE_FACTURE` SET `IDFacture` = '" + DBIDFacture + "' " +
                         "WHERE `DEVIS_POSTE_FACTURE`.`ID` = '" + lastIDPosteFActure + "';";

                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }
                }
                else
                {
                    sql = "SELECT ID FROM DEVIS_POSTE_FACTURE WHERE DEVIS_POSTE_FACTURE.IDDevisPoste='" + currentPosteID + "' AND DEVIS_POSTE_FACTURE.IDFacture='" + DBIDFacture + "'";
                    lastIDPosteFActure = int.Parse(SQLQuery.FnExecSelectIDQuery(sql));

                }


                //Partie MATERIAUX
                //récupère les IDs prestations des relevés 
                sql = "SELECT DEVIS_POSTE_PREST_MAT.ID as idPrest from DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.IDPoste =  '" + currentPosteID + "';";
                DBposte = SQLQuery.FnExecSelectQuery(sql, 0);
                DBposte = DBposte.Replace("|", "");
                row = DBposte;
                txtReplace = ";";
                maxPrest = (row.Length - row.Replace(txtReplace, "").Length) / txtReplace.Length;



                // Lines are inserted with amount 0; the final loops of this method replace it with
                // the balance.
                string sqlB = "INSERT INTO `DEVIS_POSTE_PREST_MAT_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";

                for (int j = 0; j < maxPrest; j++)
                {
                    if (j != 0)
                    {
                        sqlB = sqlB + " , ";
                    }
                    string idPrest = DBposte.Split(';')[j];
                    sqlB = sqlB + " ( NULL, '" + DBIDFacture + "', '" + idPrest + "', '" + PCofTotalMontant.ToString().Replace(",", ".") + "', " + "'0'" + " , '" + lastIDPosteFActure + "') ";


                }
                sqlB = sqlB + " ; ";
                sql = "";

                // Unlike the acompte routine, a failed material insert stops the copy here.
                if (maxPrest > 0)
                {
                    // recopiage des prestations d'un poste pour pdf
                    if (!SQLQuery.FnExecInsertQuery(sqlB))
                    {
                        return false;
                    }




                    // The descriptive fields are copied for every material line of the facture, as
                    // in the acompte routine.
                    sql = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                        "`Marque` =(SELECT Marque FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "`Description` =(SELECT Description FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation), " +
                        "`Code` =(SELECT Code FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "   " +
                        "`ReferenceFournisseur` =(SELECT ReferenceFournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                        "`Fournisseur` =(SELECT Fournisseur FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                        "        " +
                        ", `LibMat` =(SELECT Libelle FROM MATERIAUX, DEVIS_POSTE_PREST_MAT WHERE MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                        ", `LibelleUnite` =(SELECT TYPE_UNITE_MATERIAUX.Libelle FROM TYPE_UNITE_MATERIAUX, MATERIAUX,DEVIS_POSTE_PREST_MAT WHERE TYPE_UNITE_MATERIAUX.ID= MATERIAUX.IDTypeUnite AND MATERIAUX.ID=DEVIS_POSTE_PREST_MAT.IDMateriaux AND DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ) " +
                          "       " +
                          ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MAT.PrestationOrdre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation )         " +
                          "         " +
                        "WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";


                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }


                    // Quantity, reduction, price and TVA are copied, but no Montant formula runs
                    // here; the amount comes from the balance loop after all postes.
                    sql = "UPDATE  `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                         "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                         "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation ), " +
                         "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation) " +
                         ", `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MAT WHERE DEVIS_POSTE_PREST_MAT.ID=DEVIS_POSTE_PREST_MAT_FACTURE.IDPrestation)  " +
                        "WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";


                    if (!SQLQuery.FnExecUpdateQuery(sql))
                    {
                        return false;
                    }
                }

                //Partie MAIN D'OEUVRE
                //récupère les IDs prestations des relevés 
                sql = "SELECT DEVIS_POSTE_PREST_MO.ID as idPrest from DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.IDPoste =  '" + currentPosteID + "';";
                DBposte = SQLQuery.FnExecSelectQuery(sql, 0);
                DBposte = DBposte.Replace("|", "");
                row = DBposte;
                txtReplace = ";";
                maxPrest = (row.Length - row.Replace(txtReplace, "").Length) / txtReplace.Length;

                sqlB = "INSERT INTO `DEVIS_POSTE_PREST_MO_FACTURE` (`ID`, `IDFacture`, `IDPrestation`, `Pourcent`, `Montant`, `IDPosteFacture`) VALUES ";

                for (int j = 0; j < maxPrest; j++)
                {
                    if (j != 0)
                    {
                        sqlB = sqlB + " , ";
                    }
                    string idPrest = DBposte.Split(';')[j];
                    sqlB = sqlB + " ( NULL, '" + DBIDFacture + "', '" + idPrest + "', '" + PCofTotalMontant.ToString().Replace(",", ".") + "', " + "'0'" + " , '" + lastIDPosteFActure + "') ";


                }
                sqlB = sqlB + " ; ";

                if (maxPrest > 0)
                {
                    // recopiage des prestations d'un poste pour pdf
                    SQLQuery.FnExecInsertQuery(sqlB);
                }

                // Fills the labour label, unit and order for every labour line of this facture.
                sql = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                     "" +
                    "`LibMO` =(SELECT Libelle FROM MAINOEUVRE, DEVIS_POSTE_PREST_MO WHERE MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    ", `LibelleUnite` =(SELECT TYPE_UNITE_MAINOEUVRE.Libelle FROM TYPE_UNITE_MAINOEUVRE, MAINOEUVRE,DEVIS_POSTE_PREST_MO WHERE TYPE_UNITE_MAINOEUVRE.ID= MAINOEUVRE.IDTypeUnite AND MAINOEUVRE.ID=DEVIS_POSTE_PREST_MO.IDMO AND DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    "  " +
                    "  " +
                          ", `PrestationOrdre`  = ( SELECT DEVIS_POSTE_PREST_MO.PrestationOrdre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ) " +
                    "     " +
                    "WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'    ;";



                SQLQuery.FnExecUpdateQuery(sql);
                if (!SQLQuery.FnExecUpdateQuery(sql))
                {
                    return false;
                }

                sql = "UPDATE  `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                     "`Nombre` =(SELECT Nombre FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                     "`Reduction` =(SELECT Reduction FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation ), " +
                     "`PrixVente` =(SELECT PrixVente FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation) " +
                    ", `TVA` =(SELECT TVA FROM DEVIS_POSTE_PREST_MO WHERE DEVIS_POSTE_PREST_MO.ID=DEVIS_POSTE_PREST_MO_FACTURE.IDPrestation)   " +
                    "WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "'  ;";

                SQLQuery.FnExecUpdateQuery(sql);
                if (!SQLQuery.FnExecUpdateQuery(sql))
                {
                    return false;
                }
            }
            // partie calcul en reparcourant tous les ID prestations facture.
            // PARTIE MATERIAUX

            DBposte = FactureMgr.getPrestationIDPerFactureMAT(DBIDFacture);

            // Each row reads as 'facture line ID|devis prestation ID' and is ended by ';'.
            row = DBposte;
            txtReplace = ";";
            maxPrest = (row.Length - DBposte.Replace(txtReplace, "").Length) / txtReplace.Length;

            for (int j = 0; j < maxPrest; j++)
            {
                row = DBposte.Split(';')[j];
                int IDPREST = int.Parse(row.Split('|')[0]);
                row = DBposte.Split(';')[j];
                string idDevisPrest = row.Split('|')[1];

                // With a prestation total of 1000 and 300 plus 400 already billed by earlier
                // factures, the balance is 300. If 1100 was billed, the result is negative and is
                // floored to 0 just below.
                decimal m_PrestationMontant =
                    FactureMgr.getMontantTotalForPrestationMAT(idDevisPrest)
                    -
                    FactureMgr.getMontantFactureForPrestationNoSoldeMAT(idDevisPrest)
                    ;


                // Floored so that over-billing never produces a negative solde line.
                if (m_PrestationMontant < 0)
                {
                    m_PrestationMontant = 0;
                }

                // Written to the one facture line by its ID, with a dot decimal separator.
                string texte =
                    "UPDATE `DEVIS_POSTE_PREST_MAT_FACTURE` SET " +
                    "`Montant` = '" + m_PrestationMontant.ToString().Replace(",", ".")
                    + "' " +
                    "WHERE DEVIS_POSTE_PREST_MAT_FACTURE.ID='" + IDPREST + "'";
                SQLQuery.FnExecUpdateQuery(texte);

                if (!SQLQuery.FnExecUpdateQuery(texte))
                {
                    return false;
                }
            }
            // PARTIE MAIN D'OEUVRE

            DBposte = FactureMgr.getPrestationIDPerFactureMO(DBIDFacture);

            // Same balance calculation for the labour lines.
            row = DBposte;
            txtReplace = ";";
            maxPrest = (row.Length - DBposte.Replace(txtReplace, "").Length) / txtReplace.Length;

            for (int j = 0; j < maxPrest; j++)
            {
                row = DBposte.Split(';')[j];
                int IDPREST = int.Parse(row.Split('|')[0]);
                row = DBposte.Split(';')[j];
                string idDevisPrest = row.Split('|')[1];

                decimal m_PrestationMontant =
                    FactureMgr.getMontantTotalForPrestationMO(idDevisPrest)
                    -
                    FactureMgr.getMontantFactureForPrestationNoSoldeMO(idDevisPrest)
                    ;


                if (m_PrestationMontant < 0)
                {
                    m_PrestationMontant = 0;
                }

                string texte =
                    "UPDATE `DEVIS_POSTE_PREST_MO_FACTURE` SET " +
                    "`Montant` = '" + m_PrestationMontant.ToString().Replace(",", ".")
                    + "' " +
                    "WHERE DEVIS_POSTE_PREST_MO_FACTURE.ID='" + IDPREST + "'";
                SQLQuery.FnExecUpdateQuery(texte);
                if (!SQLQuery.FnExecUpdateQuery(texte))
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// on envoie les MAJ tout de suite et après refresh.
        /// </summary>

        private void TSBSave_Click(object sender, EventArgs e)
        {
            // Without a devis yet, the one selected in CBDevis is taken; when nothing is selected,
            // the click does nothing.
            if (DBIDDevis == "")
            {
                if (CBDevis.SelectedItem == null)
                {
                    return;
                }
                DBIDDevis = ((myCBItem)CBDevis.SelectedItem).getID();

            }
            // The reference and reduction boxes are refreshed from the devis, and the devis is
            // marked accepted, before the save runs.
            FnFillTBRefClient();
            FnFillTBReductionGlobale();
            DevisMgr.setDevisAccepted(DBIDDevis);
            bool reloadFicheFacture = false;
            // Remembered before saving, because a successful save replaces the empty DBIDFacture.
            if (DBIDFacture == "")
            {
                reloadFicheFacture = true;
            }
            // Saves and shows a message on success.
            if (FnSaveFacture(true))
            {
                TBMontantFactureHTVA.Visible = true;
                TBFactureNRDetails.Visible = true;
                CBClient.Enabled = LBLChoixClient.Enabled = false;

                TSBClose.Visible = TSBPreview.Visible = TSBPrintFacture.Visible = TSBEMailFacture.Visible = TSBShowDevis.Visible = TSBDelete.Visible = TSBUnlock.Visible = true;
                if (reloadFicheFacture)
                {
                    FnLoadFicheFacture();
                }

            }
        }
        /// <summary>
        /// Deletion needs a client, an unlocked facture, and this facture holding the highest ID in
        /// FACTURE. After confirmation only the FACTURE row is deleted here, and the window closes
        /// whether or not the delete succeeded.
        /// </summary>
        private void TSBDelete_Click(object sender, EventArgs e)
        {

            if (DBIDClient != "")
            {
                if (FactureMgr.getLocked(DBIDFacture))
                {
                    MessageBox.Show("La facture n'a pas pu être supprimée.\r\nLa facture est figée.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The '|' and ';' are stripped from the query result so that bare IDs are
                // compared.
                if (DBIDFacture != SQLQuery.FnExecSelectQuery("SELECT ID FROM FACTURE ORDER BY ID DESC LIMIT 1;", 0).Replace("|", "").Replace(";", ""))
                {
                    MessageBox.Show("La facture n'a pas pu être supprimée.\r\nSeule la dernière facture peut être supprimée.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                var result1 = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result1 == DialogResult.Yes)
                {
                    string sql =
                        "DELETE FROM `FACTURE` WHERE `FACTURE`.`ID` = '" + DBIDFacture + "';";
                    bool SQLMAJClient = SQLQuery.FnExecDeleteQuery(sql);
                    if (SQLMAJClient)
                    {
                        MessageBox.Show("Facture supprimée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("La facture n'a pas pu être supprimée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.Close();
                }
            }

        }
        /// <summary>
        /// Writes the historic listing through TransformToExcel into the application's startup
        /// folder.
        /// </summary>
        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string pathdirectory = Application.StartupPath;
            // The file name is the current time followed by Fiche_Client; hh gives a 12-hour
            // clock.
            string pathFilename = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
            string texte = FnGenerateListingListFacture();
            bool autoOPen = false;
            bool insertDate = true;
            bool waitUSerInput = true;
            new TransformToExcel(pathdirectory, pathFilename, texte, autoOPen, insertDate, 2, waitUSerInput);
        }
        /// <summary>
        /// Builds a plain-text table from the historic grid: a title, a dash line, then a header
        /// built from row 0 and one line per row.
        /// </summary>
        private string FnGenerateListingListFacture()
        {
            string strListing = string.Empty;
            string strListingOption = string.Empty;
            string headerColumn = string.Empty;
            System.Windows.Forms.Label lblTitre = new Label();
            lblTitre.Text = "\r\n\r\nListe des Facture";
            strListing += lblTitre.Text;
            // The title text is 21 characters long including its two leading line breaks, so the
            // line gets 8 + 21 = 29 dashes.
            strListing += "\r\n--------" + "".PadRight(lblTitre.Text.Length, '-');
            for (int iRow = 0; iRow < this.DGVListObjHistoricFactures.Rows.Count; iRow++)
            {
                strListing += "\r\n";
                // The header is built only while on row 0. Column 0 and hidden columns are
                // skipped, and each entry is padded to 27 characters and followed by ' : '.
                for (int iCol = 1; (iRow == 0) && iCol < this.DGVListObjHistoricFactures.Columns.Count; iCol++)
                {
                    if (DGVListObjHistoricFactures.Columns[iCol].Visible == true)
                    {
                        headerColumn += this.DGVListObjHistoricFactures.Columns[iCol].HeaderText.Replace(":", " ").PadRight(27) + @" : ";
                    }
                }
                if (iRow == 0)
                {
                    strListing += "\r\n";
                    strListing += headerColumn + "\r\n";
                    strListing += "-".PadRight(headerColumn.Length, '-') + "\r\n";
                }
                // Cells use the same padding, so values line up under their headers; colons in
                // values become spaces.
                for (int iCol = 1; iCol < this.DGVListObjHistoricFactures.Columns.Count; iCol++)
                {
                    if (DGVListObjHistoricFactures.Columns[iCol].Visible == true)
                    {
                        strListing += this.DGVListObjHistoricFactures.Rows[iRow].Cells[iCol].Value.ToString().Replace(":", " ").PadRight(27) + @" : ";
                    }
                }

            }
            return strListing;
        }
        private string FnGenerateListingListPostesOptions(DataGridView DGV, bool printHeader)
        {
            return "";
        }
        /// <summary>
        /// Shows the text from FnGenerateListingFiche in a modal FrmListing.
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e)
        {
            string stringListing = FnGenerateListingFiche();
            FrmListing Frm = new FrmListing(stringListing, false);
            Frm.ShowDialog();
        }
        /// <summary>
        /// Walks the controls of TLPData into a text sheet, then appends the historic listing. A
        /// label starts a new line padded to 40 characters, a check box prints OUI or NON, and
        /// another non-button control adds ' : ' followed by its text, subject to the filters
        /// below.
        /// </summary>
        private string FnGenerateListingFiche()
        {
            string strListing = string.Empty;
            string strTitre = string.Empty;
            string labelText = string.Empty;
            strListing += "Fiche Client ";
            strListing += "\r\n--------" + "".PadRight("Fiche Client ".Length, '-');
            foreach (Control c in TLPData.Controls)
            {
                if (c != LBLData[0] && c != TBData[0] && c.Visible == true)
                {
                    // The last label's text is kept in strTitre, so a following control repeating
                    // it is left out.
                    if (c.GetType().Name.ToString() == "myLabel" && c.Text != "")
                    {
                        strListing = strListing + System.Environment.NewLine + c.Text.PadRight(40);
                        strTitre = c.Text;
                    }
                    else if (c.GetType().Name == "myCheckBox" || c.GetType().Name == "CheckBox")
                    {
                        // Check-box lines are padded to 25 characters before ' : '.
                        strListing = strListing + System.Environment.NewLine + c.Text.PadRight(25) + @" : ";
                        if (((CheckBox)c).Checked)

                        {
                            strListing = strListing + @"OUI";


                        }
                        else
                        {
                            strListing = strListing + @"NON";
                        }

                    }
                    else
                    if (c.GetType().Name.ToString() != "Button" && c.Text != "")
                    {
                        strListing = strListing + @" : ";
                        // Texts equal to the last label, containing 2999, or equal to 0,00 get
                        // only the separator.
                        if (strTitre != c.Text && !c.Text.Contains("2999") && c.Text != "0,00")
                        {
                            labelText = string.Empty;
                            // For a text with colons, only the parts after the first colon are
                            // kept, each followed by a space, so 'Total: 12' becomes ' 12 '.
                            if (c.Text.Contains(':'))
                            {
                                for (int i = 1; i < c.Text.Split(':').Count(); i++)
                                {
                                    labelText = labelText + c.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                labelText = c.Text;

                            }
                            if (labelText != strTitre)
                            {
                                strListing = strListing + labelText;
                            }
                        }
                    }
                }
            }
            // The historic listing is appended after the sheet.
            strListing += FnGenerateListingListFacture();
            return strListing;
        }

        private void BTAddDevis_Click(object sender, EventArgs e)
        {
        }
        private void BTAddFacture_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Closes without saving.
        /// </summary>
        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void toolStripButton1_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reacts to a client choice in modes one and two. A real client, index above 0, loads that
        /// client's devis list and details and resets the due date by client kind.
        /// </summary>
        private void CBClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only a user choice clears the devis; Load disables the combo before it selects the
            // client programmatically, so that selection keeps DBIDDevis.
            if (CBClient.Enabled)
            {
                DBIDDevis = "";
            }

            // Index 0 is the blank entry in mode one and the single fixed client in the other
            // modes; either way nothing is reloaded.
            if (CBClient.SelectedIndex != 0)
            {

                DBIDClient = ((myCBItem)CBClient.SelectedItem).getID();
                CBDevis.Visible = lblDevis.Visible = true;
                FnLoadListDevisForClient(DBIDClient);
                FnLoadClientData();

                if (clientMgr.isClientAProfessionnel(DBIDClient))
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddMonths(1);
                }
                else
                {
                    DTPDateEcheance.Value = DTPDateFactureStart.Value.AddDays(15);
                }
            }
            refreshFactureHistoricView();
        }

        /// <summary>
        /// Saves, locks and publishes the facture as a PDF.
        /// </summary>
        private void TSBPrintFacture_Click(object sender, EventArgs e)
        {
            bool reloadFicheFacture = false;
            if (DBIDFacture == "")
            {
                reloadFicheFacture = true;
            }
            // An unsent facture is stamped with today's date before saving, so the printed facture
            // has a sent date.
            if (DTPEnvoi.Value == defaultDateValueDate)
            {
                DTPEnvoi.Value = DateTime.Today;
            }
            // The save runs before locking, so it still takes the recalculating path. For an
            // existing facture the lines are rebuilt in the database without redrawing the view.
            if (FnSaveFacture(false, reloadFicheFacture))
            {
                if (reloadFicheFacture)
                {
                    FnLoadFicheFacture();
                }
                // A solde facture also marks the devis works as finished, and the devis is marked
                // accepted if it was not already.
                FactureMgr.lockFacture(DBIDFacture);
                FnLockFactureElements();

                if (this.CBTypeFacture.Text.ToLower().Contains("solde"))
                {
                    DevisMgr.setDevisTravauxTermines(this.DBIDDevis);
                }
                // Checked first, so an already accepted devis is not marked again.
                if (!DevisMgr.isDevisAccepted(this.DBIDDevis))
                {
                    DevisMgr.setDevisAccepted(this.DBIDDevis);
                }

                // The Word document is generated from FactureGenerator data, converted to a PDF
                // named after it, and the PDF path is passed to ThreadUploadDocument, which
                // FnStartThread starts.
                string nomPlan = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(this.DBIDFacture), true, false);
                nomPlan = ConvertToPDF.Convert(nomPlan, nomPlan.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

                ThreadUploadDocument thd = new ThreadUploadDocument(nomPlan);
                thd.FnStartThread();


            }
        }
        /// <summary>
        /// Sets Locked to 1 on the given facture and returns whether the update succeeded.
        /// </summary>
        public static bool lockFacture(string DBIDFacture)
        {
            string sql = "UPDATE `FACTURE` SET " +
                        "`Locked` = '1' " +
                         " WHERE `FACTURE`.`ID` = '" + DBIDFacture + "'";

            bool SQLMAJClient = SQLQuery.FnExecUpdateQuery(sql);

            return SQLMAJClient;
        }

        private void CKBAcompte_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void CBRegimeTVAGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {

        }


        /// <summary>
        /// Sets the percentage for the chosen type. Acompte takes the devis acompte percentage,
        /// solde is fixed at 100, and any other type, the blank entry included, starts at an
        /// editable 10.
        /// </summary>
        private void CBTypeFacture_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBTypeFacture.Text.ToLower().Contains("acompte"))
            {
                // The percentage comes from the devis, so this branch depends on DBIDDevis being
                // set.
                NumPCMontantDevis.Value = DevisMgr.getPCAcompte(DBIDDevis);
                if (!FactureMgr.getLocked(DBIDFacture))
                {
                    // Editable only while the facture is unlocked and DevisMgr.hasAcompte is false
                    // for the devis.
                    NumPCMontantDevis.Enabled = !DevisMgr.hasAcompte(DBIDDevis);
                }
                else
                {
                    NumPCMontantDevis.Enabled = false;
                }
            }
            else if (CBTypeFacture.Text.ToLower().Contains("solde"))
            {
                // A solde always covers 100 percent, which is also why the save path skips the
                // percentage cap for it.
                NumPCMontantDevis.Value = 100;
                NumPCMontantDevis.Enabled = false;
            }
            else
            {
                // FnLoadFicheFacture restores a stored value right after selecting the type, so
                // this default of 10 shows only on a new choice.
                NumPCMontantDevis.Value = 10;
                NumPCMontantDevis.Enabled = true;
            }
        }

        /// <summary>
        /// Acts only while the facture is new. Choosing a devis sets DBIDDevis and reloads the
        /// header, which recomputes the due date; the blank entry clears DBIDDevis and disables
        /// BTShowDevis.
        /// </summary>
        private void CBDevis_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (DBIDFacture == "")
            {
                DBIDDevis = "";
                if (CBDevis.Text != "")
                {
                    DBIDDevis = ((myCBItem)CBDevis.SelectedItem).getID();
                    FnLoadFicheFacture();
                    BTShowDevis.Enabled = true;
                }
                else
                {
                    BTShowDevis.Enabled = false;
                }
            }
        }
        /// <summary>
        /// Opens the devis form modally. Afterwards an unlocked facture has its lines rebuilt, so
        /// changes made to the devis show up in the facture.
        /// </summary>
        private void BTShowDevis_Click(object sender, EventArgs e)
        {

            FrmFicheDevis frm = new FrmFicheDevis(DBIDClient, DBIDDevis);
            frm.ShowDialog();
            // A locked facture keeps its lines whatever was changed in the devis.
            if (!FactureMgr.getLocked(DBIDFacture))
            {
                FnUpdateFacturePoste__MAT_MO(false);
            }

        }

        private bool FnUpdateFacturePoste__MAT_MO(bool showPopupOK)
        {
            return FnUpdateFacturePoste__MAT_MO(showPopupOK, true);
        }
        /// <summary>
        /// Rebuilds a facture's lines from scratch. It deletes every poste and line copy of the
        /// facture, copies them again according to the type text, and redraws the view when asked.
        /// </summary>
        private bool FnUpdateFacturePoste__MAT_MO(bool showPopupOK, bool refreshScreen)
        {
            // The runtime controls are disposed first, before the rows they displayed are deleted.
            ClearFactureView();

            string sql = "DELETE FROM `DEVIS_POSTE_FACTURE` WHERE `DEVIS_POSTE_FACTURE`.`IDFacture` = '" + DBIDFacture + "' ; ";
            string sql1 = "DELETE FROM `DEVIS_POSTE_PREST_MAT_FACTURE` WHERE `DEVIS_POSTE_PREST_MAT_FACTURE`.`IDFacture` = '" + DBIDFacture + "' ; ";
            string sql2 = "DELETE FROM `DEVIS_POSTE_PREST_MO_FACTURE` WHERE `DEVIS_POSTE_PREST_MO_FACTURE`.`IDFacture` = '" + DBIDFacture + "' ; ";

            // Material lines, then labour lines, then postes are deleted. The && stops at the
            // first failed delete, and any failure shows the message and returns false without
            // copying.
            if (SQLQuery.FnExecDeleteQuery(sql1) && SQLQuery.FnExecDeleteQuery(sql2) && SQLQuery.FnExecDeleteQuery(sql))
            {

                // Starts true, so a type matching none of acompte, inter or solde succeeds with no
                // lines copied.
                bool succAddPresttoDB = true;
                if (CBTypeFacture.Text.ToLower().Contains("acompte"))
                {
                    succAddPresttoDB = FnAddPrestationInFactureAcompteInter(showPopupOK);
                }
                else
                if (CBTypeFacture.Text.ToLower().Contains("inter"))
                {
                    succAddPresttoDB = FnAddPrestationInFactureAcompteInter(showPopupOK);
                }
                else
                    if (CBTypeFacture.Text.ToLower().Contains("solde"))
                {
                    succAddPresttoDB = FnAddPrestationInFactureSolde(showPopupOK);
                }
                // The redraw happens even when the copy failed, so the view shows whatever was
                // written.
                if (refreshScreen)
                {
                    refreshFactureView();
                }
                return succAddPresttoDB;
            }
            else
            {
                MessageBox.Show("La facture n'a pas pu être enregistrée.\r\nVeuillez supprimer cette facture et la recréer depuis l'écran Devis.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }
        }

        /// <summary>
        /// Saves, opens the mailing window, then locks the facture.
        /// </summary>
        private void TSBEMailFacture_Click(object sender, EventArgs e)
        {

            bool reloadFicheFacture = false;
            if (DBIDFacture == "")
            {
                reloadFicheFacture = true;
            }
            if (DTPEnvoi.Value == defaultDateValueDate)
            {
                DTPEnvoi.Value = DateTime.Today;
            }
            // Saves with a redraw, then opens FrmMailingFacture modally with the default title and
            // body.
            if (FnSaveFacture(false))
            {
                if (reloadFicheFacture)
                {
                    FnLoadFicheFacture();
                }
                FrmMailingFacture frm = new FrmMailingFacture(DBIDFacture, true, myTextLibrary.getMailFactureTitleDefaultMessage(), myTextLibrary.getMailFactureDefaultMessage(), 0);
                frm.ShowDialog();

                // The facture is locked once the mailing dialog closes, whatever the dialog
                // returned; a solde facture also marks the devis works as finished.
                FactureMgr.lockFacture(DBIDFacture);
                FnLockFactureElements();
                if (this.CBTypeFacture.Text.ToLower().Contains("solde"))
                {
                    DevisMgr.setDevisTravauxTermines(this.DBIDDevis);
                }
                if (!DevisMgr.isDevisAccepted(this.DBIDDevis))
                {
                    DevisMgr.setDevisAccepted(this.DBIDDevis);
                }
            }

        }

        /// <summary>
        /// After confirmation, clears the stored lock and makes the header editable again.
        /// </summary>
        private void TSBUnlock_Click(object sender, EventArgs e)
        {
            var result1 = MessageBox.Show("Confirmer le déblocage de la facture ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result1 == DialogResult.Yes)
            {



                // The stored lock is cleared first, so later saves recalculate the amounts and
                // rebuild the lines.
                FactureMgr.unlockFacture(DBIDFacture);
                FnUnLockFactureElements();
                MessageBox.Show("Facture débloquée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

            }
        }

        /// <summary>
        /// Sets the due date a month or 15 days after the invoicing date, by client kind. It also
        /// fires when FnLoadFicheFacture sets the invoicing date, which is why that method assigns
        /// the stored due date afterwards.
        /// </summary>
        private void DTPDateFactureStart_ValueChanged(object sender, EventArgs e)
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
        /// OUI enables the payment date, NON resets it to the sentinel and disables it.
        /// FnSaveFacture writes a payment date only when OUI is chosen.
        /// </summary>
        private void CBFactPayee_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBFactPayee.SelectedIndex == 1)
            {
                DTPDatePaiement.Enabled = true;
                // A sentinel date becomes today, while a payment date already set is kept.
                if (DTPDatePaiement.Value.ToString("yyyy-MM-dd") == defaultDateValue)
                {
                    DTPDatePaiement.Value = DateTime.Today;
                }
            }
            else
            {
                // The sentinel is set before disabling, so the value that reaches the save is
                // always the no-date marker.
                DTPDatePaiement.Value = defaultDateValueDate;
                DTPDatePaiement.Enabled = false;

            }
        }

        /// <summary>
        /// Builds the facture document and its PDF from the stored ID, without saving or locking
        /// first, then opens the PDF through OuvertureMgr.
        /// </summary>
        private void TSBPreview_Click(object sender, EventArgs e)
        {
            string nomPlan = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(this.DBIDFacture), false, false, false, true);
            nomPlan = ConvertToPDF.Convert(nomPlan, nomPlan.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

            ProcessStartInfo process = new ProcessStartInfo(nomPlan);
            OuvertureMgr.FnOuvrir(process.FileName);
        }

        /// <summary>
        /// Builds and opens the devis PDF the same way.
        /// </summary>
        private void TSBShowDevis_Click(object sender, EventArgs e)
        {
            // Without a devis there is nothing to show.
            if (DBIDDevis == "") { return; }
            string nomPlan = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(this.DBIDDevis), false, false, false, true);
            nomPlan = ConvertToPDF.Convert(nomPlan, nomPlan.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

            ProcessStartInfo process = new ProcessStartInfo(nomPlan);
            OuvertureMgr.FnOuvrir(process.FileName);
        }

        private void NumPCMontantDevis_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// For an unlocked facture, saves so that a changed percentage rebuilds the lines, then
        /// reads the reduced TVAC total again into the amount to pay. A locked facture ignores the
        /// click.
        /// </summary>
        private void BTChangePCTotal_Click(object sender, EventArgs e)
        {

            if (!FactureMgr.getLocked(DBIDFacture))
            {
                // The result is not checked; the amount is read again in any case.
                FnSaveFacture(false, true);
                MontantFactureTVACWithReduc = FactureMgr.getMontantFactureTVACWithReduc(this.DBIDFacture);

                TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(this.MontantFactureTVACWithReduc + "€");
            }
        }

        /// <summary>
        /// Opens the client form modally when a client is set.
        /// </summary>
        private void LBLInfoClient_Click(object sender, EventArgs e)
        {
            if (this.DBIDClient != "")
            {
                FrmFicheClient frmf = new FrmFicheClient(this.DBIDClient);
                frmf.ShowDialog();
            }
        }


    }

}
