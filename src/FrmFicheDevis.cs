/*
 * Edits one devis for one client: it reads the devis row, the client and the worksites, shows
 * every poste and option as a grid of prestations, and writes changes back through SQL strings
 * built here. With no client id the form opens as a new devis with a client picker. With a devis
 * id it loads every field through FnFicheDevis-style helpers, mainly FnLoadFicheDevis. FnSaveDevis
 * inserts on the first save and keeps the new id in DBIDDevis, so later saves update the same row.
 * refreshDevisView and FnRecalculateMontant derive the totals from the stored HTVA sum and the
 * global and fast-acceptance percentages. Printing and mailing first move the devis to PRET and
 * stamp the send date, then save.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    public partial class FrmFicheDevis : Form
    {
        #region labelStatus
        /// <summary>
        /// Each state has a text shown in CBDevisAccepte, a _VALUE that must equal its position in
        /// that combo (the constructor adds the items in exactly this index order), and database
        /// codes written by FnSaveDevis.
        /// </summary>
        private static string _DEVIS_REFUSE = "REFUSÉ";
        private static int _DEVIS_REFUSE_VALUE = 0;
        /// <summary>
        /// REFUSÉ writes this code to the Accepte column.
        /// </summary>
        private static int _DEVIS_REFUSE_DB_VALUE = 0;
        /// <summary>
        /// REFUSÉ writes this code to EtatDevis. On load, 3 matches none of the codes
        /// FnLoadFicheDevis tests, so it falls back to the Accepte field, which is 0 and selects
        /// REFUSÉ again.
        /// </summary>
        private static int _DEVIS_PRET_ET_REFUSE_DB_VALUE = 3;

        private static string _DEVIS_ACCEPTE = "ACCEPTÉ";
        /// <summary>
        /// Index 1 in CBDevisAccepte. FnSaveDevis and CBDevisAccepte_SelectedIndexChanged keep an
        /// acceptance date only while this index is selected.
        /// </summary>
        private static int _DEVIS_ACCEPTE_VALUE = 1;
        /// <summary>
        /// Written to Accepte for both ACCEPTÉ and TRAVAUX TERMINÉS.
        /// </summary>
        private static int _DEVIS_ACCEPTE_DB_VALUE = 1;
        /// <summary>
        /// EtatDevis code for ACCEPTÉ. When FnLoadFicheDevis reads 4 it selects combo index 1.
        /// </summary>
        private static int _DEVIS_ETAT_ACCEPTE_DB_VALUE = 4;

        private static string _DEVIS_ENCOURS = "EN COURS DE CRÉATION";
        /// <summary>
        /// Index 2 is the state selected by the constructor, so a new devis starts as in creation.
        /// </summary>
        private static int _DEVIS_ENCOURS_VALUE = 2;
        /// <summary>
        /// EtatDevis 0 loads back as index 2.
        /// </summary>
        private static int _DEVIS_ENCOURS_DB_VALUE = 0;

        private static string _DEVIS_PRET = "PRET";
        /// <summary>
        /// Print and mail move a devis from index 2 to this index 3 before saving.
        /// </summary>
        private static int _DEVIS_PRET_VALUE = 3;
        /// <summary>
        /// EtatDevis 1 loads back as index 3.
        /// </summary>
        private static int _DEVIS_PRET_DB_VALUE = 1;

        private static string _DEVIS_TRAVAUX_TERMINES = "TRAVAUX TERMINÉS";
        /// <summary>
        /// Index 4. Selecting it leaves the acceptance date untouched, unlike every other state
        /// except ACCEPTÉ.
        /// </summary>
        private static int _DEVIS_TRAVAUX_TERMINES_VALUE = 4;
        /// <summary>
        /// EtatDevis 2 loads back as index 4, and saving writes Accepte 1 with it.
        /// </summary>
        private static int _DEVIS_TRAVAUX_TERMINES_DB_VALUE = 2;
        #endregion

        #region GUIVars
        /// <summary>
        /// Capacity of every per-poste control array below. FnLoadPostesOptions indexes them by the
        /// combined count of postes and options, so more than 99 of them throws
        /// IndexOutOfRangeException.
        /// </summary>
        private static int MaxTxtBox = 99;

        /// <summary>
        /// Field positions for client rows. The client queries in this class read their
        /// pipe-separated fields by literal positions instead.
        /// </summary>
        private static int indexID = 0;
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

        /// <summary>
        /// Column positions in the history grid DGVListObjHistoricDevis. Only the details position
        /// is read, by DGVListObjDevis_CellClick.
        /// </summary>
        private static int indexDevisHistAccepte = 6; 
        private static int indexDevisHistDateDebut = 3;
        private static int indexDevisHistMontant = 4;
        private static int indexDevisHistDetails = 5;

        private static int indexFactureDate = 4;
        #endregion

        #region initVar
        /// <summary>
        /// Sentinel meaning "no date". It is compared with dates formatted as yyyy-MM-dd, so the
        /// acceptance and send pickers carry it whenever nothing is stored.
        /// </summary>
        string defaultDateValue = "3000-01-01";
        /// <summary>
        /// The same sentinel as a DateTime, compared directly with DTPEnvoi.Value.
        /// </summary>
        DateTime defaultDateValueDate = new DateTime(3000, 1, 1);
        /// <summary>
        /// Ids are kept as strings, and an empty string means not chosen yet. An empty DBIDClient
        /// switches FrmFicheDevis_Load to new-devis mode, and an empty DBIDDevis makes FnSaveDevis
        /// insert instead of update.
        /// </summary>
        string DBIDClient = "";
        string DBIDDevis = "";
        /// <summary>
        /// Id of the selected worksite. It is written into the devis row on save, and
        /// CBChantier_SelectedIndexChanged sets it to "0" for the blank entry.
        /// </summary>
        string DBIDChantier = "";

        /// <summary>
        /// Control arrays filled by FnLoadPostesOptions, one slot per poste or option in display
        /// order. Postes and options share the same index sequence.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];
        myButton[] BTOrderPoste = new myButton[MaxTxtBox];
        myTextBox[] TBPoste = new myTextBox[MaxTxtBox];
        DataGridView[] DGVPoste = new DataGridView[MaxTxtBox];
        DataGridView[] DGVPoste_MO = new DataGridView[MaxTxtBox];
        myTextBox[] TBMontantTotalHTVAPoste = new myTextBox[MaxTxtBox];
        myButton[] BTRemovePoste = new myButton[MaxTxtBox];
        myButton[] BTAddPrestPoste = new myButton[MaxTxtBox];
        myButton[] BTModifPosteDescription = new myButton[MaxTxtBox];

        myTextBox[] TBOption = new myTextBox[MaxTxtBox];
        DataGridView[] DGVOption = new DataGridView[MaxTxtBox];
        myTextBox[] TBMontantTotalHTVAOption = new myTextBox[MaxTxtBox];
        myButton[] BTRemoveOption = new myButton[MaxTxtBox];
        myButton[] BTAddPrestOption = new myButton[MaxTxtBox];
        myButton[] BTModifOptionDescription = new myButton[MaxTxtBox];

        /// <summary>
        /// Column positions in a prestation grid. indexLib, indexLibVisibleDevis,
        /// indexPrixVisibleDevis and indexPCTVA are overwritten by FnReFillDGVforPosteOption from
        /// header text. The others keep these defaults, and the listing code uses them as indexes
        /// into its width table.
        /// </summary>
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
        #endregion
        // DGV properties
        internal System.Windows.Forms.DataGridViewButtonColumn BTColUp;
        /// <summary>
        /// Up and down button columns, recreated for each grid by FnReFillDGVforPosteOption. These
        /// fields hold the ones created last.
        /// </summary>
        internal System.Windows.Forms.DataGridViewButtonColumn BTColDown;
        /// <summary>
        /// The column positions below are shared by every prestation grid. They hold what the most
        /// recent FnReFillDGVforPosteOption found, which works because all grids come from the same
        /// query layout.
        /// </summary>
        int indexMoveUp = 0;
        int indexMoveDown = 0;
        /// <summary>
        /// Running totals. MontantDevisHTVA is the stored sum before any reduction, and the other
        /// two are derived from it.
        /// </summary>
        decimal MontantDevisTVAC = 0;
        decimal MontantDevisHTVA = 0;
        decimal MontantAcompteHTVA = 0;
        int indexColCateg = 0; // colonne principale pour plusieurs style de traitements
        int indexColDelete = 0; // colonne pour l'effacement de la prestation
        int indexColModify = 0; // colonne pour la modification de la prestation
        int indexPrestationOrdre = 0; // ordre des prestations
        int indexIDPoste = 0; // colonne ID des postes

        /// <summary>
        /// The constructor only fills lists and defaults. Data loading waits for
        /// FrmFicheDevis_Load, which also attaches the worksite and VAT handlers after loading.
        /// </summary>
        public FrmFicheDevis(string DBIDClient, string DBIDDevis)
        {
            InitializeComponent();

            this.DBIDClient = DBIDClient;
            this.DBIDDevis = DBIDDevis;
            // Both pickers start at the sentinel, so a devis never sent or accepted shows no real
            // date.
            DTPEnvoi.Value = DTPDateAccept.Value = defaultDateValueDate;

            // The VAT rate list depends on settingMgr.isForSelreDex(). The text set here is only a
            // default, replaced by the stored rate when a devis is loaded.
            if (settingMgr.isForSelreDex())
            {
                CBRegimeTVAGlobal.Items.Add("0");
                CBRegimeTVAGlobal.Items.Add("6");
                CBRegimeTVAGlobal.Items.Add("21");
                CBRegimeTVAGlobal.Text = "0";
            }
            else
            {
                CBRegimeTVAGlobal.Items.Add("0");
                CBRegimeTVAGlobal.Items.Add("5.5");
                CBRegimeTVAGlobal.Items.Add("6");
                CBRegimeTVAGlobal.Items.Add("10");
                CBRegimeTVAGlobal.Items.Add("20");
                CBRegimeTVAGlobal.Items.Add("21");
                CBRegimeTVAGlobal.Text = "21";
            }

            // The insertion order fixes each item's index, which must match the _VALUE constants:
            // REFUSÉ 0, ACCEPTÉ 1, EN COURS 2, PRET 3, TRAVAUX TERMINÉS 4.
            CBDevisAccepte.Items.Add(_DEVIS_REFUSE);
            CBDevisAccepte.Items.Add(_DEVIS_ACCEPTE);
            CBDevisAccepte.Items.Add(_DEVIS_ENCOURS);
            CBDevisAccepte.Items.Add(_DEVIS_PRET);
            CBDevisAccepte.Items.Add(_DEVIS_TRAVAUX_TERMINES);
            // This fires CBDevisAccepte_SelectedIndexChanged, which resets and disables the
            // acceptance date because index 2 is neither accepted nor finished.
            CBDevisAccepte.SelectedIndex = _DEVIS_ENCOURS_VALUE;
        }

        /// <summary>
        /// Rebuilds the poste/option area and recomputes every total. The fast-acceptance
        /// percentage applies on top of the global one only when both fast-reduction boxes are
        /// checked. For example, HTVA 1000 with 10% global and 5% fast gives 1000*90/100*95/100 =
        /// 855.
        /// </summary>
        internal void refreshDevisView()
        {
            // The old poste controls must be disposed before FnLoadPostesOptions adds new ones, or
            // each refresh would append a second copy.
            ClearDevisView();
            FnLoadPostesOptions();
            // The HTVA sum is re-read from the database, because prestations may have changed in a
            // dialog.
            MontantDevisHTVA = DevisMgr.getMontantDevisHTVA(DBIDDevis);

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100) + "€";
            }
            else
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
            }

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100) + "€";
                // The TVAC total comes from DevisMgr by devis id, so it reflects the percentages
                // stored in the database rather than the controls.
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReducAndFastAcceptedReduc(DBIDDevis);
            }
            else
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReduc(DBIDDevis);
            }

            TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(MontantDevisTVAC) + "€";
            // Repeats the devis number in the header box above the postes.
            TBDevisNRDetails.Text = "DEVIS:" + TBDevisNr.Text;

            // The deposit is recomputed only while a deposit invoice is asked for. Otherwise the
            // box keeps its previous text.
            if (CKBAcompte.Checked)
            {
                if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
                {
                    // For example, HTVA 1000 with a 30% deposit, 10% global and 5% fast reductions
                    // gives 1000*30/100*0.9*0.95 = 256.5.
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100) * ((100 - NumPCReducFastAccepted.Value) / 100);
                }else
                {
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100);
                }

                TBMontantAcompteHTVA.Text = FormatMgr.FnFormatNumber(MontantAcompteHTVA);
            }
        }

        /// <summary>
        /// Removes every dynamic poste/option control and keeps only the four designer controls in
        /// the first row.
        /// </summary>
        private void ClearDevisView()
        {
            // Layout is suspended so that removing many controls does not trigger a layout pass
            // for each one.
            TLPDevisPostesOptions.SuspendLayout(); // TableLayoutPanel de Mono : pas de mise en page à chaque retrait (ArgumentException)
            // Disposing a control takes it out of the collection being enumerated. The outer loop
            // repeats passes until only the four named header controls remain, so any control left
            // after a pass is handled on the next one.
            while (TLPDevisPostesOptions.Controls.Count > 4)
            {
                foreach (Control c in TLPDevisPostesOptions.Controls)
                {
                    if (c.Name != "BTAddOpt" && c.Name != "BTAddPost" && c.Name != "TBTotalDevisHTVA" && c.Name != "TBDevisNRDetails")
                        c.Dispose();
                }
            }
            TLPDevisPostesOptions.ResumeLayout();
        }

        /// <summary>
        /// The button's ID is the DEVIS_POSTE id set in FnLoadPostesOptions. The dialog edits that
        /// poste's description, and the view is rebuilt once it closes.
        /// </summary>
        private void BTModifPosteDescription_Click(object sender, EventArgs e)
        {
            string DBIDPDevis = ((myButton)sender).ID.ToString();
            FrmAddPosteOptionInDevis FAPO = new FrmAddPosteOptionInDevis(DBIDDevis, true, false, DBIDPDevis, true);
            FAPO.ShowDialog();
            refreshDevisView();
        }

        /// <summary>
        /// Saves a poste's label when its text box loses focus. The box's ID is the DEVIS_POSTE id.
        /// </summary>
        private void TBPoste_Leave(object sender, EventArgs e)
        {
            // An emptied box is not written, so the stored label stays as it was.
            if (((myTextBox)sender).Text != "")
            {
                int dbID = ((myTextBox)sender).ID;
                // The label is escaped with EscapeSqlText before being placed between quotes.
                string sqlQuery = "UPDATE `DEVIS_POSTE` SET `Libelle` = '" + EscapeSqlText(((myTextBox)sender).Text) + "' WHERE `DEVIS_POSTE`.ID='" + dbID + "' ;";

                if (!SQLQuery.FnExecUpdateQuery(sqlQuery))
                    MessageBox.Show("Le nom du poste n'a pas pu être modifié", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Escape a free text before it is put between quotes in a query
        /// </summary>
        private static string EscapeSqlText(string text)
        {
            // Backslashes are doubled and single quotes doubled. For example, O'Neil\ becomes
            // O''Neil\\. Null is returned unchanged.
            return text == null ? null : text.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Handles delete, modify and move clicks in any prestation grid. The grid's Name, set in
        /// FnLoadPostesOptions, decides whether the row belongs to a poste or an option table. The
        /// first three letters of the category cell decide material or labour.
        /// </summary>
        private void DGVPrestation_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Cell 0 is the hidden prestation id, and cell 1 the hidden category text from the
                // query.
                string idPrestation = ((DataGridView)sender).Rows[e.RowIndex].Cells[0].Value.ToString();
                // The categories give "mai" for either labour spelling, "mat" for materials and
                // "pre" for Prestation Unique. A category shorter than three characters would
                // throw here.
                string categPrestation = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString().Substring(0, 3).ToLower();
                string nomTablePrestaOptions_Postes = "";
                string categPresta = "";
                string nomTablePrestaOptions_Postes_Categ_mo_mat = "";
                // An empty order cell, blanked from a null by FnReFillDGVforPosteOption, is
                // treated as position 0.
                string currentPostePrestationOrdre = ((DataGridView)sender).Rows[e.RowIndex].Cells[indexPrestationOrdre].Value.ToString();
                if (currentPostePrestationOrdre == "") currentPostePrestationOrdre = "0";
                string currentPostePrestationIDPoste = ((DataGridView)sender).Rows[e.RowIndex].Cells[indexIDPoste].Value.ToString();

                DataGridView currentDGV = (DataGridView)sender;
                int currentColumn = e.ColumnIndex;
                int currentRow = e.RowIndex;

                // Prestation Unique rows live in the material tables, so "pre" maps to MAT like
                // "mat".
                if (categPrestation == "mat") { categPresta = "MAT"; }
                if (categPrestation == "pre") { categPresta = "MAT"; }
                if (categPrestation == "mai") { categPresta = "MO"; }

                // Grid names other than these two leave the table name empty, and the delete and
                // modify branches then do nothing.
                if (((DataGridView)sender).Name == "DGVPoste_Mat")
                {
                    if (categPrestation == "mai") { nomTablePrestaOptions_Postes = "DEVIS_POSTE_PREST_MO"; }
                    else if (categPrestation == "mat") { nomTablePrestaOptions_Postes = "DEVIS_POSTE_PREST_MAT"; }
                    else if (categPrestation == "pre") { nomTablePrestaOptions_Postes = "DEVIS_POSTE_PREST_MAT"; }
                    nomTablePrestaOptions_Postes_Categ_mo_mat = "POSTE";
                }
                else if (((DataGridView)sender).Name == "DGVOption")
                {
                    if (categPrestation == "mai") { nomTablePrestaOptions_Postes = "DEVIS_OPTION_PREST_MO"; }
                    else if (categPrestation == "mat") { nomTablePrestaOptions_Postes = "DEVIS_OPTION_PREST_MAT"; }
                    else if (categPrestation == "pre") { nomTablePrestaOptions_Postes = "DEVIS_OPTION_PREST_MAT"; }
                    nomTablePrestaOptions_Postes_Categ_mo_mat = "OPTION";
                }
                // The column positions were found when the grid was last filled. Since every grid
                // shares the same layout, the shared fields match the clicked grid.
                if (e.ColumnIndex == indexColDelete)
                {
                    if (nomTablePrestaOptions_Postes != "")
                    {
                        DialogResult userChoice = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (userChoice == DialogResult.Yes)
                        {
                            // Deletes the row by id from the table chosen above, after the user
                            // confirms.
                            bool dbResult = SQLQuery.FnExecDeleteQuery("DELETE FROM `" + nomTablePrestaOptions_Postes + "` WHERE `" + nomTablePrestaOptions_Postes + "`.`ID` ='" + idPrestation + "';");

                            if (dbResult)
                            {
                                // A full rebuild is needed because the poste total and the devis
                                // totals change.
                                refreshDevisView();
                                MessageBox.Show("Prestation supprimée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);                   
                            }
                            else
                            {
                                MessageBox.Show("La prestation n'a pas pu être supprimée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                        }
                    }

                }
                else if (e.ColumnIndex == indexColModify)
                {
                    // Only rows whose table could be resolved can be edited.
                    if (nomTablePrestaOptions_Postes != "")
                    {
                        // Cells 1 and 2 hold the category and label columns of the query, passed
                        // to the dialog with the id and table name.
                        string libPrestaMat = ((DataGridView)sender).Rows[e.RowIndex].Cells[1].Value.ToString();
                        string unitPrestaMat = ((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value.ToString();
                        // The modify dialog is modal, and the view is rebuilt once it closes so
                        // new prices show.
                        FrmModifPrestationInDevis frm = new FrmModifPrestationInDevis(idPrestation, nomTablePrestaOptions_Postes, libPrestaMat, unitPrestaMat);
                        frm.ShowDialog();
                        refreshDevisView();
                    }
                }
                else
                {
                    // Moving up is refused on the first row, and moving down on the last row, so
                    // the stored order never leaves the range.
                    if (currentColumn == indexMoveUp && currentRow >= 1)
                    {
                        // PrestationMgr swaps the stored PrestationOrdre within the poste or
                        // option given by the hidden IDPOSTE cell. A false result means the move
                        // was not saved.
                        if (!PrestationMgr.getAndUpdatePrestPosition(currentPostePrestationIDPoste, currentPostePrestationOrdre, categPresta, nomTablePrestaOptions_Postes_Categ_mo_mat, idPrestation, "UP"))
                        {
                            MessageBox.Show("Erreur durant le déplacement");
                        }
                        else
                        {
                            // Only the clicked grid is refilled: reordering changes no amounts, so
                            // the totals stay valid.
                            FnReFillDGVforPosteOption(currentPostePrestationIDPoste, nomTablePrestaOptions_Postes_Categ_mo_mat, currentDGV);
                        }
                    }
                    else if (currentColumn == indexMoveDown && currentRow < currentDGV.RowCount - 1)
                    {
                        if (!PrestationMgr.getAndUpdatePrestPosition(currentPostePrestationIDPoste, currentPostePrestationOrdre, categPresta, nomTablePrestaOptions_Postes_Categ_mo_mat, idPrestation, "DOWN"))
                        {
                            MessageBox.Show("Erreur durant le déplacement");
                        }
                        else
                        {
                            FnReFillDGVforPosteOption(currentPostePrestationIDPoste, nomTablePrestaOptions_Postes_Categ_mo_mat, currentDGV);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The button's ID is the poste id, so the dialog gets it as the poste argument with an
        /// empty option argument. The current global VAT rate is passed as the default rate.
        /// </summary>
        private void BTAddPrestPoste_Click(object sender, EventArgs e)
        {
            FrmAddPrestationInDevis FADIDevis = new FrmAddPrestationInDevis(((myButton)sender).ID.ToString(), "", "DEVIS_POSTE_PREST_", CBRegimeTVAGlobal.Text);
            FADIDevis.ShowDialog();

            // The devis is saved without a popup before the rebuild, unlike the option variant
            // below.
            FnSaveDevis(false);
            refreshDevisView();
        }

        /// <summary>
        /// Same as the poste variant, but the flags ask the dialog for an option, identified by the
        /// button's DEVIS_OPTION id.
        /// </summary>
        private void BTModifOptionDescription_Click(object sender, EventArgs e)
        {
            string DBIDOption = ((myButton)sender).ID.ToString();

            FrmAddPosteOptionInDevis FAPO = new FrmAddPosteOptionInDevis(DBIDDevis, false, true, DBIDOption, true);
            FAPO.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Option counterpart of TBPoste_Leave. It writes to DEVIS_OPTION and skips empty text.
        /// </summary>
        private void TBOption_Leave(object sender, EventArgs e)
        {
            if (((myTextBox)sender).Text != "")
            {
                int dbID = ((myTextBox)sender).ID;
                string sqlQuery = "UPDATE `DEVIS_OPTION` SET `Libelle` = '" + EscapeSqlText(((myTextBox)sender).Text) + "' WHERE `DEVIS_OPTION`.ID='" + dbID + "' ;";

                if (!SQLQuery.FnExecUpdateQuery(sqlQuery))
                    MessageBox.Show("Le nom de l'option n'a pas pu être modifié", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Option counterpart of BTAddPrestPoste_Click: the id goes in the option argument and the
        /// table prefix points to the option tables.
        /// </summary>
        private void BTAddPrestOption_Click(object sender, EventArgs e)
        {
            FrmAddPrestationInDevis FAPTD = new FrmAddPrestationInDevis("", ((myButton)sender).ID.ToString(), "DEVIS_OPTION_PREST_", CBRegimeTVAGlobal.Text);
            FAPTD.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Deletes the option whose id the button carries, after confirmation, then rebuilds the
        /// view. Declining does nothing.
        /// </summary>
        private void BTRemoveOption_Click(object sender, EventArgs e)
        {
            DialogResult userChoice = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (userChoice == DialogResult.Yes)
            {
                bool dbResult = SQLQuery.FnExecDeleteQuery("DELETE FROM `DEVIS_OPTION` WHERE `DEVIS_OPTION`.`ID` ='" + ((myButton)sender).ID + "';");

                if (dbResult)
                {
                    refreshDevisView();
                    MessageBox.Show("Option supprimée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show("L'option n'a pas pu être supprimée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }

        /// <summary>
        /// Deletes the poste whose id the button carries, after confirmation. The rebuild disposes
        /// this button along with the other dynamic controls.
        /// </summary>
        private void BTRemovePoste_Click(object sender, EventArgs e)
        {
            DialogResult userChoice = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (userChoice == DialogResult.Yes)
            {
                bool dbResult = SQLQuery.FnExecDeleteQuery("DELETE FROM `DEVIS_POSTE` WHERE `DEVIS_POSTE`.`ID` ='" + ((myButton)sender).ID + "';");

                if (dbResult)
                {
                    refreshDevisView();
                    MessageBox.Show("Poste supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else
                {
                    MessageBox.Show("Le poste n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the common read-only, full-row-select style to a grid created in
        /// FnLoadPostesOptions. Columns auto-size to their cells, unlike the designer grid, which
        /// fills its width.
        /// </summary>
        private void setDesignDGV(DataGridView dgv)
        {
            DataGridViewCellStyle dgvCellStyleAlternate = new DataGridViewCellStyle();
            DataGridViewCellStyle dgvRowsDefaultCellStyle = new DataGridViewCellStyle();

            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;

            dgvCellStyleAlternate.BackColor = System.Drawing.Color.Silver;
            dgvCellStyleAlternate.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dgv.AlternatingRowsDefaultCellStyle = dgvCellStyleAlternate;
            dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            dgv.BackgroundColor = System.Drawing.SystemColors.ControlDark;
            dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            dgv.MultiSelect = false;
            dgv.ReadOnly = true;

            dgv.RowHeadersVisible = false;
            dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgvRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dgvRowsDefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(128, 128, 255);
            dgv.RowsDefaultCellStyle = dgvRowsDefaultCellStyle;
            dgv.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // Initial size only. Dock Fill and the table layout set the final size.
            dgv.Size = new System.Drawing.Size(300, 180);
            dgv.TabIndex = 5;
        }

        /// <summary>
        /// Builds the client block shown at the top right from one pipe-separated row, whose fields
        /// follow the SELECT order: 0-2 title and names, 3-6 address, 10-12 company, type and VAT
        /// number. Lines are separated by "\r".
        /// </summary>
        private void FnLoadClientData()
        {
            // fill the interface - Client Info
            string requeteSQL = "SELECT TITRE, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, Telephone, GSM, Email, NomSociete, TypeSociete, TVA FROM CLIENT WHERE ID = '" + DBIDClient + "';"; // select the data about the client

            string response = SQLQuery.FnExecSelectQuery(requeteSQL); // execute the query

            string sourceClient = "";

            // The response is split again for every field. The phone, GSM and email fields (7-9)
            // are fetched but not shown.
            sourceClient += response.Split('|')[0] + " " + response.Split('|')[1] + " " + response.Split('|')[2]; sourceClient += "\r"; // name of the customer
            sourceClient += response.Split('|')[3] + " " + response.Split('|')[4]; sourceClient += "\r"; // adress of the customer
            sourceClient += response.Split('|')[5] + " " + response.Split('|')[6]; sourceClient += "\r"; // cp and locality

            // The company name and type are added only when present, on the same line.
            if (response.Split('|')[10] != "")
            {
                sourceClient += response.Split('|')[10];
            }
            if (response.Split('|')[11] != "")
            {
                sourceClient += " " + response.Split('|')[11];
            }
            // A client without a VAT number gets the "not liable to VAT" line instead.
            if (response.Split('|')[12] != "")
            {
                sourceClient += "\r" + response.Split('|')[12];
            }else
                sourceClient += "\rNon Assujetti à la TVA";

            // Overrides the designer's right alignment once real text is shown.
            LBLInfoClient.TextAlign = ContentAlignment.TopLeft ;
            LBLInfoClient.Text = sourceClient;
            LBLInfoClient.BorderStyle = BorderStyle.FixedSingle;
        }

        /// <summary>
        /// Clean the input for SQL injections
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void FrmFicheDevis_Activated(object sender, EventArgs e)
        {
        }

        
        /// <summary>
        /// manage the click on Details in Histo client list of devis DGV,
        /// which opens the clicked devis
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DGVListObjDevis_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) are ignored.
            if (e.RowIndex >= 0)
            {
                // Cell 0 of a history row holds the devis id.
                string DBIDDevisClicked = DGVListObjHistoricDevis.Rows[e.RowIndex].Cells[0].Value.ToString();

                // Only the details column opens a devis. Other columns do nothing.
                if (e.ColumnIndex == indexDevisHistDetails)
                {
                    if (DBIDClient != "")
                    {
                        // Opens the clicked devis in a new modal instance of this same form.
                        FrmFicheDevis CurrentFrmFicheDevis = new FrmFicheDevis(DBIDClient, DBIDDevisClicked);
                        CurrentFrmFicheDevis.ShowDialog();
                    }
                }
            }
        }


        /// <summary>
        /// Fills the left panel from the devis row when a devis id exists. The response is one
        /// pipe-separated row read by fixed positions, and dates are read from the first ten
        /// characters as year at 0-3, month at 5-6 and day at 8-9.
        /// </summary>
        private void FnLoadFicheDevis()
        {
            FnLoadClientData();

            // A new devis gets a one-month validity and hides the poste/option controls, since
            // those need a saved devis id.
            if (DBIDDevis == "") {
                DTPDateDevisEnd.Value = DateTime.Today.AddMonths(1);
                BTAddOpt.Visible = BTAddPost.Visible = false;
                TBTotalDevisHTVA.Visible = false;
                TBDevisNRDetails.Visible = false;
                //print coordonnees par defaut
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();
                return;
            } else {
                BTAddOpt.Visible = BTAddPost.Visible = true;
                TBTotalDevisHTVA.Visible = true;
                TBDevisNRDetails.Visible = true;
            }
            // Fill Devis Datas
            string responseDevisData = FnLoadDevisInfo();

            // Field 0 is the devis number, shown read-only.
            TBDevisNr.Text = responseDevisData.Split('|')[0];

            // The start date is set before the end date on purpose. Its ValueChanged handler
            // resets the end to start plus one month, which the next statement then overwrites.
            if (responseDevisData.Split('|')[1] != "")
                DTPDateDevisStart.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[1].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[1].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[1].Substring(8, 2)));
            if (responseDevisData.Split('|')[2] != "")
                DTPDateDevisEnd.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[2].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[2].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[2].Substring(8, 2)));
            else
                DTPDateDevisEnd.Value = DateTime.Today.AddMonths(1);
            // Set before FrmFicheDevis_Load attaches the VAT handler, so loading does not ask to
            // rewrite every prestation's rate.
            CBRegimeTVAGlobal.Text = responseDevisData.Split('|')[3];

            // myBoolParser turns the stored flags into checkbox states.
            CKBAttest6pc.Checked = myBoolParser.Parse(responseDevisData.Split('|')[5]);
            CKBDateInterv.Checked = myBoolParser.Parse(responseDevisData.Split('|')[6]);

            if (responseDevisData.Split('|')[7] != "")
                DTPDateIntervention.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[7].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[7].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[7].Substring(8, 2)));

            CKBEnlevCli.Checked = myBoolParser.Parse(responseDevisData.Split('|')[8]);
            CKBReduc.Checked = myBoolParser.Parse(responseDevisData.Split('|')[9]);
            // The deposit flag drives three controls at once: the checkbox, the percentage input
            // and the deposit amount box.
            NumPCAcompte.Enabled = CKBAcompte.Checked = TBMontantAcompteHTVA.Visible = myBoolParser.Parse(responseDevisData.Split('|')[10]);
            CKBFactInter.Checked = myBoolParser.Parse(responseDevisData.Split('|')[11]);

            RTBTextLibre.Text = responseDevisData.Split('|')[12];

            // Field 25 (EtatDevis) picks the state: 0 gives EN COURS, 2 TRAVAUX TERMINÉS, 1 PRET
            // and 4 ACCEPTÉ. Any other code, such as the 3 written for REFUSÉ, falls back to field
            // 4.
            if (Int32.Parse(responseDevisData.Split('|')[25]) == _DEVIS_ENCOURS_DB_VALUE) { 
                CBDevisAccepte.SelectedIndex = _DEVIS_ENCOURS_VALUE; 
            } else if (Int32.Parse(responseDevisData.Split('|')[25]) == _DEVIS_TRAVAUX_TERMINES_DB_VALUE) { 
                CBDevisAccepte.SelectedIndex = _DEVIS_TRAVAUX_TERMINES_VALUE; 
            } else if (Int32.Parse(responseDevisData.Split('|')[25]) == _DEVIS_PRET_DB_VALUE) { 
                CBDevisAccepte.SelectedIndex = _DEVIS_PRET_VALUE; 
            } else if (Int32.Parse(responseDevisData.Split('|')[25]) == _DEVIS_ETAT_ACCEPTE_DB_VALUE){
                // _DEVIS_ACCEPTE_DB_VALUE is 1, which is also the ACCEPTÉ index in the combo.
                CBDevisAccepte.SelectedIndex = _DEVIS_ACCEPTE_DB_VALUE; 
            }else {
                // Field 4 (Accepte) is used directly as a combo index: 0 gives REFUSÉ, 1 gives
                // ACCEPTÉ.
                CBDevisAccepte.SelectedIndex = Int32.Parse(responseDevisData.Split('|')[4]); 
            }

            // Checking this box runs its handler, which zeroes the fast percentage and sets its
            // date to today. That is why fields 27 and 29 are read afterwards.
            CKBCanHaveReducFastAccepted.Checked = myBoolParser.Parse(responseDevisData.Split('|')[26]);
            ShowHideControlsReducFast(CKBCanHaveReducFastAccepted.Checked);
            // The stored value uses a dot. Swapping it for a comma lets decimal.Parse read it
            // under a comma-decimal culture: "5.50" becomes "5,50", which reads as 5.5.
            NumPCReducFastAccepted.Value = decimal.Parse(responseDevisData.Split('|')[27].Replace('.', ','));
            CKBisReducFastAcceptedValid.Checked = myBoolParser.Parse(responseDevisData.Split('|')[28]);
            // Field 29 is parsed without an empty check, so a devis row must carry this date.
            DTPDateForReducFast.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[29].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[29].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[29].Substring(8, 2)));

            TBRefClient.Text = responseDevisData.Split('|')[17];

            // The worksite list is reloaded for the current client before the stored worksite
            // (field 14) is selected in it.
            FnLoadChantier();
            DBIDChantier = responseDevisData.Split('|')[14];
            // The index is found by worksite id, through the combo's getIndexForID.
            CBChantier.SelectedIndex = CBChantier.getIndexForID(DBIDChantier);

            //===============
            // POSTES
            //===============
            FnLoadPostesOptions();

            MontantDevisHTVA = DevisMgr.getMontantDevisHTVA(DBIDDevis);
            // The deposit amount is taken as stored (field 15) rather than recomputed as in
            // refreshDevisView.
            MontantAcompteHTVA = decimal.Parse(responseDevisData.Split('|')[15]);

            TBMontantAcompteHTVA.Text = responseDevisData.Split('|')[15] + "€";
            // The global reduction is loaded after the postes. Its ValueChanged recalculation runs
            // only while the reduction box is checked.
            NumPCReducGlobale.Value = decimal.Parse(responseDevisData.Split('|')[16].Replace('.', ','));
            NumPCAcompte.Value = decimal.Parse(responseDevisData.Split('|')[24].Replace('.', ','));

            // The same reduction formulas as refreshDevisView, applied to the freshly loaded
            // values.
            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100) + "€";
            }
            else
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
            }

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReducAndFastAcceptedReduc(DBIDDevis);
            }
            else
            {
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReduc(DBIDDevis);
            }

            TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(MontantDevisTVAC) + "€";

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100) + "€";
            }
            else
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
            }

            TBDevisNRDetails.Text = "DEVIS:" + TBDevisNr.Text;

            CKBPrintAdrChantier.Checked = myBoolParser.Parse(responseDevisData.Split('|')[20]);
            CKBPrintCoord.Checked = myBoolParser.Parse(responseDevisData.Split('|')[21]);
            
            // An empty or all-zero stored send date maps to the sentinel, so the print and mail
            // buttons will stamp today's date.
            if (responseDevisData.Split('|')[22] == null || responseDevisData.Split('|')[22] == ""  || responseDevisData.Split('|')[22] == "0000-00-00" )
                DTPEnvoi.Value = defaultDateValueDate;
            else
                DTPEnvoi.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[22].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[22].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[22].Substring(8, 2)));
            
            // Without a stored acceptance date the picker is disabled and holds the sentinel.
            // Otherwise it shows the stored date. This runs after the state selection so it
            // overrides what the state handler set.
            if (responseDevisData.Split('|')[23] == null || responseDevisData.Split('|')[23] == "" || responseDevisData.Split('|')[23] == "0000-00-00")
            {
                DTPDateAccept.Enabled = false;
                DTPDateAccept.Value = defaultDateValueDate;
            }
            else
            {
                DTPDateAccept.Enabled = true;
                DTPDateAccept.Value = new DateTime(Int32.Parse(responseDevisData.Split('|')[23].Substring(0, 4)), Int32.Parse(responseDevisData.Split('|')[23].Substring(5, 2)), Int32.Parse(responseDevisData.Split('|')[23].Substring(8, 2)));
            }
        }

        /// <summary>
        /// Shows or hides the fast-acceptance inputs together.
        /// </summary>
        private void ShowHideControlsReducFast(bool p)
        {
            NumPCReducFastAccepted.Visible = myLabel11.Visible = myLabel14.Visible = DTPDateForReducFast.Visible = CKBisReducFastAcceptedValid.Visible = p;
            // Hiding also unchecks the "validated" box, so a fast reduction can never stay applied
            // while its controls are hidden. The uncheck triggers FnRecalculateMontant.
            if (!p) CKBisReducFastAcceptedValid.Checked = false;
        }

        /// <summary>
        /// Chooses between new-devis and existing-devis modes. It attaches the worksite and VAT
        /// handlers only at the end, so the loading steps above them do not fire those handlers.
        /// </summary>
        private void FrmFicheDevis_Load(object sender, EventArgs e)
        {
            // A devis opened without its client gets the client id looked up from the devis.
            if (DBIDDevis != "" && DBIDClient == "")
            {
                DBIDClient = DevisMgr.getDBIDClient(DBIDDevis);
            }
        
            // With no client there is no saved devis, so every toolbar action that needs a devis
            // id is hidden until TSBSave_Click shows them again.
            if (DBIDClient == "")
            {
                TSBReOrder.Visible = TSBCreateFacture.Visible  = false; 
                TSBShowDevis.Visible = TSBPrintDevis.Visible = false;
                TSBDelete.Visible = false;
                TSBRappel.Visible = false;
                TSBMail.Visible = false;

                LBLChoixClient.Visible = true;
                BTAddCli.Visible = CBClient.Visible = true; 
                LBLChoixClient.Enabled = true;
                BTAddCli.Enabled = BTAddCli.Enabled = CBClient.Enabled = true; 
                BTAddOpt.Visible = BTAddPost.Visible = false;
                TBTotalDevisHTVA.Visible = false;
                TBDevisNRDetails.Visible = false;

                //print coordonnees par defaut
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();

                // The handler is also called directly, so the deposit controls are enabled even
                // when no CheckedChanged event fires.
                CKBAcompte.Checked = true;
                FnCKBAcompte_CheckedChanged(true);
                CKBAttest6pc.Checked = true;
                CKBPrintAdrChantier.Checked = true;
                CKBFactInter.Checked = true;
                CKBAcompte.Checked = true;

                // Fills the picker with all active clients. Choosing one runs
                // CBClient_SelectedIndexChanged, which loads worksites and the devis.
                FnFillCBClient();
            }
            else
            {
                // With a known client the picker stays visible but disabled and holds only that
                // client.
                LBLChoixClient.Visible = true;
                BTAddCli.Visible = BTAddCli.Visible = CBClient.Visible = true;
                LBLChoixClient.Enabled = false;
                BTAddCli.Enabled = CBClient.Enabled = false;

                string requeteSQL = "SELECT ID as IdClient, Nom, Prenom FROM CLIENT WHERE CLIENT.ID='" + DBIDClient + "' ORDER BY NOM ; "; // select the data about the client
                string response = SQLQuery.FnExecSelectQuery(requeteSQL); // execute the query
                
                string valueForLabelDesti = response, strSearch = ";";

                // Rows in the response end with ";", so counting semicolons gives the row count.
                // For example, "7|A|B;" gives 1.
                int ofc = (valueForLabelDesti.Length - valueForLabelDesti.Replace(strSearch, "").Length) / strSearch.Length;

                for (int i = 0; i < ofc; i++)
                {
                    string valueForLabel = response.Split(';')[i];

                    CBClient.Items.Add(new myCBItem(valueForLabel.Split('|')[1] + " " + valueForLabel.Split('|')[2], valueForLabel.Split('|')[0]));
                }
                // Index 0 is ignored by CBClient_SelectedIndexChanged, so this selection triggers
                // no load. The explicit calls below do the loading.
                CBClient.SelectedIndex = 0;

                //print coordonnees par defaut
                CKBPrintCoord.Checked = configMgr.getPrintCoordDefault();

                // FnLoadFicheDevis reloads the worksites itself, then selects the stored worksite.
                FnLoadChantier();
                FnLoadFicheDevis();
            }

            // Attached last, so the selections made while loading do not change DBIDChantier or
            // prompt for a VAT change.
            CBChantier.SelectedIndexChanged += new System.EventHandler(this.CBChantier_SelectedIndexChanged);
            CBRegimeTVAGlobal.SelectedIndexChanged += new System.EventHandler(this.CBRegimeTVAGlobal_SelectedIndexChanged);
        }

        /// <summary>
        /// Rebuilds the client picker. Index 0 is a blank entry, which the selection handler
        /// ignores.
        /// </summary>
        private void FnFillCBClient()
        {
            CBClient.Items.Clear();
            CBClient.Items.Add(new myCBItem("", ""));

            string requeteSQL = "SELECT ID as IdClient, Nom, Prenom, NomSociete FROM CLIENT WHERE CLIENT.Active='1' ORDER BY NOM ; "; // select the data about the client
            string response = SQLQuery.FnExecSelectQuery(requeteSQL); // execute the query

            string valueForLabelDesti = response, strSearch = ";";
            int ofc = (valueForLabelDesti.Length - valueForLabelDesti.Replace(strSearch, "").Length) / strSearch.Length;
            
            for (int i = 0; i < ofc; i++)
            {
                string valueForLabel = response.Split(';')[i];

                // Field 3 is the company name. Private clients are listed as name and first name.
                if (valueForLabel.Split('|')[3] == "")
                {
                    CBClient.Items.Add(new myCBItem(valueForLabel.Split('|')[1] + " " + valueForLabel.Split('|')[2], valueForLabel.Split('|')[0]));
                }
                else
                {
                    // Company names are padded to 25 characters. With the picker's fixed-width
                    // font, the " : name" parts line up in one column.
                    CBClient.Items.Add(new myCBItem(valueForLabel.Split('|')[3].PadRight(25) + " : " + valueForLabel.Split('|')[1] + " " + valueForLabel.Split('|')[2], valueForLabel.Split('|')[0]));
                }
            }            
        }

        /// <summary>
        /// Rebuilds the worksite list for the current client, in id order, with a blank entry at
        /// index 0. Each item also carries the worksite's attestation flag.
        /// </summary>
        private void FnLoadChantier()
        {
            // FILL CBChantier
            CBChantier.Items.Clear();
            CBChantier.Items.Add(new myCBItem("", ""));

            string requeteSQL = "SELECT ID as IdChantier, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, Attest6pcRecue FROM ADRESSE_CHANTIER WHERE ADRESSE_CHANTIER.Active='1' AND IDClient='" + DBIDClient + "' ORDER BY ID ASC     ; "; // select the worksites of the client

            string response = SQLQuery.FnExecSelectQuery(requeteSQL); // execute the query
            string valueForLabelDesti = response, strSearch = ";";
            int ofc = (valueForLabelDesti.Length - valueForLabelDesti.Replace(strSearch, "").Length) / strSearch.Length;

            for (int i = 0; i < ofc; i++)
            {
                string valueForLabel = response.Split(';')[i];

                // Items show "street number, postcode locality" and keep the worksite id for
                // getID.
                CBChantier.Items.Add(new myCBItem(valueForLabel.Split('|')[1] + " " + valueForLabel.Split('|')[2] + ", " + valueForLabel.Split('|')[3] + " " + valueForLabel.Split('|')[4], valueForLabel.Split('|')[0], myBoolParser.Parse(valueForLabel.Split('|')[5])));
            }

            // au chargement, CBChantier_SelectedIndexChanged n'est pas encore attaché : l'ID du chantier choisi est noté ici
            if (CBChantier.Items.Count > 1) { CBChantier.SelectedIndex = 1; DBIDChantier = ((myCBItem)CBChantier.SelectedItem).getID(); }
        }

        /// <summary>
        /// Returns the pipe-separated devis row that FnLoadFicheDevis reads by position.
        /// </summary>
        private string FnLoadDevisInfo()
        {
            return DevisMgr.getDevisInfo(DBIDDevis);
        }

        /// <summary>
        /// Saves without a popup and closes only if the save succeeded. A failed validation keeps
        /// the form open with its message.
        /// </summary>
        private void TSBClose_Click(object sender, EventArgs e)
        {
            // Text boxes directly in TLPData are passed through RemoveWrongChar before saving.
            foreach (Control c in TLPData.Controls)
            {
                if (c.GetType().Name == "myTextBox" && c.Text != "")
                    ((myTextBox)c).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)c).Text);
            }

            if (FnSaveDevis(false))
                Close();
        }

        /// <summary>
        /// Validates, then inserts a new DEVIS row or updates the existing one. Returns true on
        /// success and shows an error box on failure. showPopupOK only adds a success message. The
        /// state is saved as two codes derived from the combo text, for example PRET gives Accepte
        /// 0 and EtatDevis 1.
        /// </summary>
        private bool FnSaveDevis(bool showPopupOK)
        {
            // A devis cannot be saved without a worksite, so the blank entry blocks saving.
            if (CBChantier.Text == "")
            {
                MessageBox.Show("Le devis n'a pas pu être enregistré. Veuillez vérifier le chantier.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (CBRegimeTVAGlobal.Text == "")
            {
                MessageBox.Show("Le devis n'a pas pu être enregistré. Veuillez vérifier le taux de TVA.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // first reminder halfway through the validity period, second one 5 days before its end
            DateTime dtDevisStart = DTPDateDevisStart.Value;
            // The reminder dates are recomputed on every save from the current validity window.
            DateTime dtDevisStop = DTPDateDevisEnd.Value;
            TimeSpan t = dtDevisStop - dtDevisStart;
            // Integer halving, so a 31-day window gives 15 days.
            int days = t.Days / 2;

            // For example, a 30-day window gives a first reminder at start + 15 days and a second
            // at end − 5 days.
            DateTime dtDevisRappel1 = DTPDateDevisStart.Value.AddDays(days);
            DateTime dtDevisRappel2 = DTPDateDevisEnd.Value.AddDays(-5); // -5 days


            // An empty id means this devis has never been stored, so it is inserted.
            if (DBIDDevis == "" )
            {
                int etatDevisFR = 0;
                int etatDevis = 0;

                // The text tests run in this order: "cours", "termin", "accep", "pret". Any other
                // text, which means REFUSÉ, falls to the last branch and writes Accepte 0 with
                // EtatDevis 3.
                if (CBDevisAccepte.Text.ToLower().Contains("cours")) { 
                    etatDevis = _DEVIS_ENCOURS_DB_VALUE;
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("termin")) { 
                    etatDevis = _DEVIS_TRAVAUX_TERMINES_DB_VALUE;
                    etatDevisFR = _DEVIS_ACCEPTE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("accep")) { 
                    etatDevisFR = _DEVIS_ACCEPTE_DB_VALUE;
                    etatDevis = _DEVIS_ETAT_ACCEPTE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("pret")) {
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                    etatDevis = _DEVIS_PRET_DB_VALUE;
                } else { 
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                    etatDevis = _DEVIS_PRET_ET_REFUSE_DB_VALUE;
                }

                // A new devis takes its number from RefMgr at the moment of the first save.
                TBDevisNr.Text = RefMgr.getNewNumeroDevis();

                string tmpDaccept = null;
                // The acceptance date is stored only for ACCEPTÉ. A null string concatenates as
                // empty, so the column receives ''.
                if (CBDevisAccepte.SelectedIndex == _DEVIS_ACCEPTE_VALUE) tmpDaccept = DTPDateAccept.Value.ToString("yyyy-MM-dd");

                string tmpDenvoi = null; 
                // The sentinel send date is stored as '' the same way.
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                    tmpDenvoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                


                // The free text is escaped, and the client reference is cleaned with
                // RemoveWrongChar. Decimal commas are turned into dots for the SQL literals.
                string nqSqlQuery = "INSERT INTO `DEVIS` (`ID`, `IDClient`, `NumeroDevis`, `DateDebutValidite`, `DateFinValidite`, `RegimeTVA`, `Accepte`, `Attestation6PC`, `Reduction`, `DateInterventionFixee`, `DateIntervention`, `TexteLibre`, `MontantTVAC`, `FactureAcompte`, `FactureIntermediare`, `EnlevClient`, `MontantHTVA`, `DatePremierRappel`, `DateSecondRappel`, `IDAddresseChantier`  , `NumPCReducGlobale`, `ReferenceClient`, `PrintAdrChantier` ,   `PrintCoordonnees`, `DateAcceptation`, `DatePrintEnvoi`, `PCAcompte` , `EtatDevis`, `CanHaveReducFastAccepted`, `PCReducFastAccepted`, `isReducFastAcceptedValid`, `DateForReducFast`  )   VALUES (NULL, '" + DBIDClient + "', '" + TBDevisNr.Text + "', '" + DTPDateDevisStart.Value.ToString("yyyy-MM-dd") + "', '" + DTPDateDevisEnd.Value.ToString("yyyy-MM-dd") + "', '" + CBRegimeTVAGlobal.Text + "', '" + etatDevisFR + "', '" + myBoolParser.Parse(CKBAttest6pc.Checked) + "', '" + myBoolParser.Parse(CKBReduc.Checked) + "', '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', '" + DTPDateIntervention.Value.ToString("yyyy-MM-dd") + "', '" + EscapeSqlText(RTBTextLibre.Text) + "', '" + DevisMgr.getMontantDevisTVAC(DBIDDevis).ToString().Replace(',', '.') + "', '" + myBoolParser.Parse(CKBAcompte.Checked) + "', '" + myBoolParser.Parse(CKBFactInter.Checked) + "', '" + myBoolParser.Parse(CKBEnlevCli.Checked) + "', '" + FormatMgr.FnRoundNumber(MontantDevisHTVA).ToString().Replace(',', '.') + "', '" + dtDevisRappel1.ToString("yyyy-MM-dd") + "', '" + dtDevisRappel2.ToString("yyyy-MM-dd") + "', '" + DBIDChantier + "','" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "','" + TransformToSQLCompatible.RemoveWrongChar(TBRefClient.Text) + "' , '" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "' , '" + myBoolParser.Parse(CKBPrintCoord.Checked) + "',  '" + tmpDaccept + "',  '" + tmpDenvoi + "'  ,'" + NumPCAcompte.Value.ToString().Replace(',', '.') + "' , '" + etatDevis + "', '" + myBoolParser.Parse(CKBCanHaveReducFastAccepted.Checked) + "', '" + NumPCReducFastAccepted.Value.ToString().Replace(',', '.') + "','" + myBoolParser.Parse(CKBisReducFastAcceptedValid.Checked) + "','" + DTPDateForReducFast.Value.ToString("yyyy-MM-dd") + "' ); ";
                // The call returns the new row id. A negative result is treated as failure.
                int dbResult = SQLQuery.FnExecInsertQueryREturnID(nqSqlQuery);

                if (dbResult >= 0)
                {
                    // Keeping the new id makes every later save take the update branch.
                    DBIDDevis = dbResult.ToString();
                    if(showPopupOK)
                    {
                        // The demo build adds a hint about creating postes next.
                        if(settingMgr.isDemo())
                            MessageBox.Show("Devis enregistré" +     
                            "\r\nVous pouvez désormais créer les POSTES et y ajouter les PRESTATIONS avant de l'ENVOYER vers votre client.",        
"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                            MessageBox.Show("Devis enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                   return true;
                }else{
                    MessageBox.Show("Le devis n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                // Same state mapping as the insert branch.
                int etatDevisFR = 0;
                int etatDevis = 0;
                if (CBDevisAccepte.Text.ToLower().Contains("cours")) { 
                    etatDevis = _DEVIS_ENCOURS_DB_VALUE;
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("termin"))
                {
                    etatDevis = _DEVIS_TRAVAUX_TERMINES_DB_VALUE;
                    etatDevisFR = _DEVIS_ACCEPTE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("accep"))
                {
                    etatDevisFR = _DEVIS_ACCEPTE_DB_VALUE;
                    etatDevis = _DEVIS_ETAT_ACCEPTE_DB_VALUE;
                } else if (CBDevisAccepte.Text.ToLower().Contains("pret"))
                {
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                    etatDevis = _DEVIS_PRET_DB_VALUE;
                } else {
                    etatDevisFR = _DEVIS_REFUSE_DB_VALUE;
                    etatDevis = _DEVIS_PRET_ET_REFUSE_DB_VALUE;
                }


                // The TVAC total is fetched by id and stored in MontantDevisTVAC as well as in the
                // row.
                decimal tmpMontantTVAC = DevisMgr.getMontantDevisTVAC(DBIDDevis);
                MontantDevisTVAC = tmpMontantTVAC;

                // The deposit is recomputed here, so the stored MontantAcompteHTVA follows the
                // current percentages even if no ValueChanged ran.
                if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
                {
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100) * ((100 - NumPCReducFastAccepted.Value) / 100);
                }else
                {
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100);
                }

                // The amount goes through a comma-to-dot swap, FnFormatNumber, and a second swap,
                // so the SQL literal uses a dot.
                string strTmpMTVAC = tmpMontantTVAC.ToString().Replace(',', '.');
                strTmpMTVAC = FormatMgr.FnFormatNumber(strTmpMTVAC);
                strTmpMTVAC = strTmpMTVAC.Replace(',', '.');

                string tmpDaccept = null;
                // Index 1 is ACCEPTÉ. Every other state, TRAVAUX TERMINÉS included, writes an
                // empty acceptance date.
                if (CBDevisAccepte.SelectedIndex == 1)
                    tmpDaccept = DTPDateAccept.Value.ToString("yyyy-MM-dd");
                 
                string tmpDenvoi = null;
                // The sentinel send date is written as an empty string.
                if (DTPEnvoi.Value.ToString("yyyy-MM-dd") != defaultDateValue)
                    tmpDenvoi = DTPEnvoi.Value.ToString("yyyy-MM-dd");
                

                // The update rewrites every editable column of the row identified by DBIDDevis.
                // The client id is not among them.
                string nqSqlQuery = "UPDATE `DEVIS` SET `NumeroDevis` = '" + TBDevisNr.Text + "', "
                    + "`DateDebutValidite` = '" + DTPDateDevisStart.Value.ToString("yyyy-MM-dd") + "', "
                    + "`DateFinValidite` = '" + DTPDateDevisEnd.Value.ToString("yyyy-MM-dd") + "', "
                    + "`RegimeTVA` = '" + CBRegimeTVAGlobal.Text + "', "
                    + "`Attestation6PC` = '" + myBoolParser.Parse(CKBAttest6pc.Checked) + "', "
                    + "`Reduction` = '" + myBoolParser.Parse(CKBReduc.Checked) + "', "
                    + "`DateInterventionFixee` = '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', "
                    + "`DateIntervention` = '" + DTPDateIntervention.Value.ToString("yyyy-MM-dd") + "', "
                    + "`TexteLibre` = '" + EscapeSqlText(RTBTextLibre.Text) + "', "
                    + "`MontantTVAC` = '" + strTmpMTVAC + "', "
                    + "`FactureAcompte` = '" + myBoolParser.Parse(CKBAcompte.Checked) + "', "
                    + "`EnlevClient` = '" + myBoolParser.Parse(CKBEnlevCli.Checked) + "' , "
                    + "`DateInterventionFixee` = '" + myBoolParser.Parse(CKBDateInterv.Checked) + "', "
                    + "`FactureIntermediare` = '" + myBoolParser.Parse(CKBFactInter.Checked) + "' , "
                    + "`Accepte` = '" + etatDevisFR + "', "
                    + "`MontantHTVA` = '" + MontantDevisHTVA.ToString().Replace(',', '.') + "', "
                    + "`DatePremierRappel` = '" + dtDevisRappel1.ToString("yyyy-MM-dd") + "', "
                    + "`DateSecondRappel` = '" + dtDevisRappel2.ToString("yyyy-MM-dd") + "', "
                    + "`IDAddresseChantier` = '" + DBIDChantier + "' , "
                    + "`MontantAcompteHTVA` = '" + MontantAcompteHTVA + "'   , "
                    + "`NumPCReducGlobale` = '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "' , "
                    + "`ReferenceClient`='" + TransformToSQLCompatible.RemoveWrongChar(TBRefClient.Text) + "'  ,  "
                    + "PrintAdrChantier='" + myBoolParser.Parse(CKBPrintAdrChantier.Checked) + "'    ,  "
                    + "PrintCoordonnees='" + myBoolParser.Parse(CKBPrintCoord.Checked) + "' , "
                    + "DateAcceptation='" + tmpDaccept + "' ,  "
                    + "DatePrintEnvoi='" + tmpDenvoi + "' , "
                    + "`PCAcompte` = '" + NumPCAcompte.Value.ToString().Replace(',', '.') + "', "
                    + "`EtatDevis` = '" + etatDevis + "' , "
                    + " `CanHaveReducFastAccepted` = '" + myBoolParser.Parse(CKBCanHaveReducFastAccepted.Checked) + "', "
                    + "`PCReducFastAccepted` = '" + NumPCReducFastAccepted.Value.ToString().Replace(',', '.') + "', "
                    + "`isReducFastAcceptedValid` = '" + myBoolParser.Parse(CKBisReducFastAcceptedValid.Checked) + "', "
                    + "`DateForReducFast` = '" + DTPDateForReducFast.Value.ToString("yyyy-MM-dd") + "'  "
                    + "WHERE `DEVIS`.`ID` = '" + DBIDDevis + "' ;";
                // On failure an error box is shown and false is returned, so callers such as
                // TSBClose_Click keep the form open.
                bool dbResult = SQLQuery.FnExecUpdateQuery(nqSqlQuery);

                if (dbResult)
                {
                    if (showPopupOK)
                    {
                        MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    return true;
                }
                else
                {
                    MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
        }

        /// <summary>
        /// Saves with a popup. On success it switches the form to existing-devis mode: poste
        /// controls and all devis actions are shown, and the client picker is locked.
        /// </summary>
        private void TSBSave_Click(object sender, EventArgs e)
        {
            if (FnSaveDevis(true))
            {
                BTAddOpt.Visible = BTAddPost.Visible = true;
                TBTotalDevisHTVA.Visible = true;
                TBDevisNRDetails.Visible = true;

                // The client cannot be changed once the devis exists.
                BTAddCli.Enabled = CBClient.Enabled = LBLChoixClient.Enabled = false;
                BTAddCli.Visible = CBClient.Visible = LBLChoixClient.Visible = true;
                TSBReOrder.Visible = TSBCreateFacture.Visible = true;
                TSBShowDevis.Visible = TSBPrintDevis.Visible  = true;
                TSBDelete.Visible = true;
                TSBRappel.Visible = true;
                TSBMail.Visible = true;
            }
        }

        /// <summary>
        /// Deletes the devis after two checks, then closes the form whether the delete succeeded or
        /// not.
        /// </summary>
        private void TSBDelete_Click(object sender, EventArgs e)
        {
            // Nothing is deleted when no client is set, because the devis has not been saved yet.
            if (DBIDClient == "")
                return;

            // check if last Devis.
            string devisID = SQLQuery.FnExecSelectQuery("SELECT ID FROM DEVIS ORDER BY ID DESC LIMIT 1;").Replace("|","").Replace(";","");
            // Only the devis with the highest id may be deleted. The query result is stripped of
            // its field and row separators before the comparison.
            if (DBIDDevis != devisID)
            {
                MessageBox.Show("Le devis n'a pas pu être supprimé.\r\nSeul le dernier devis peut être supprimé.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            

            DialogResult userChoice = MessageBox.Show("Confirmer la suppression ?\r\nLes options, postes et éventuelles factures liées à ce devis seront également supprimés.", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (userChoice == DialogResult.Yes)
            {
                // Removes the DEVIS row by id.
                bool dbResult = SQLQuery.FnExecDeleteQuery("DELETE FROM `DEVIS` WHERE `DEVIS`.`ID` = '" + DBIDDevis + "';");

                if (dbResult){
                    MessageBox.Show("Devis supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show("Le devis n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                // The form closes after a confirmed attempt, so a failed delete also closes it
                // once the error is shown.
                Close();
            }
        }

        /// <summary>
        /// Exports the history listing to a spreadsheet file in the start-up folder.
        /// </summary>
        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string folderName = Application.StartupPath;
            // The timestamp uses a 12-hour clock (hh), then a fixed suffix.
            string fileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
            string sourceToExport = FnGenerateListingListDevis();
            bool excelShow = false;
            bool excelOpenResult = true;
            bool deleteFilewhenSaveOk = true;

            // The work is done by the TransformToExcel constructor, called with these flags and
            // the text listing.
            TransformToExcel TTE = new TransformToExcel(folderName, fileName, sourceToExport, excelShow, excelOpenResult, 2, deleteFilewhenSaveOk);
        }

        /// <summary>
        /// Turns the history grid into a text table: a title, one header line of visible column
        /// names, and one line per row. Each value is padded to 27 characters and followed by " :
        /// ".
        /// </summary>
        private string FnGenerateListingListDevis()
        {
            string buildingListing = string.Empty;
            string colNames = string.Empty;

            // The Label is only a holder for the title text, whose length sizes the underline.
            Label lbl = new Label();
            lbl.Text = "\r\n\r\nListe des Devis";
            buildingListing += lbl.Text;
            buildingListing += "\r\n--------" + "".PadRight(lbl.Text.Length, '-');

            // An empty grid yields just the title and underline.
            for (int iR = 0; iR < DGVListObjHistoricDevis.Rows.Count; iR++)
            {
                buildingListing += "\r\n";
                // The header loop runs only while iR is 0, so column names are collected once.
                // Column 0, the hidden id, is skipped.
                for (int iC = 1; iR == 0 && iC < DGVListObjHistoricDevis.Columns.Count; iC++)
                {
                    if (DGVListObjHistoricDevis.Columns[iC].Visible)
                    {
                        colNames += DGVListObjHistoricDevis.Columns[iC].HeaderText.Replace(":", " ").PadRight(27) + " : ";
                    }
                }

                // The header and a dash line as long as the header are written before the first
                // row's values.
                if (iR == 0)
                {
                    buildingListing += "\r\n";
                    buildingListing += colNames + "\r\n";
                    buildingListing += "-".PadRight(colNames.Length, '-') + "\r\n";
                }

                // Colons inside values become spaces, so they cannot be read as the " : "
                // separator.
                for (int iC = 1; iC < DGVListObjHistoricDevis.Columns.Count; iC++)
                {
                    if (DGVListObjHistoricDevis.Columns[iC].Visible)
                    {
                        buildingListing += DGVListObjHistoricDevis.Rows[iR].Cells[iC].Value.ToString().Replace(":", " ").PadRight(27) + " : ";
                    }
                }
            }

            return buildingListing;
        }
        
        /// <summary>
        /// Renders a prestation grid as fixed-width text, each cell cut or padded to its width and
        /// followed by " :". If any row lacks a visible label, nothing is rendered. If any row
        /// lacks a visible price, only columns 2-4 are rendered. The reduction column appears only
        /// when some row has a reduction.
        /// </summary>
        private string FnGenerateListingListPostesOptions(DataGridView DGV, bool printHeader)
        {
            string buildingListing = string.Empty;
            string colNames = string.Empty;
            // This local indexType hides the field of the same name. Both are 1. Widths are
            // indexed by column position, so columns without a width get 0 and print as an empty
            // field.
            int indexType = 1; int[] sizeOfColumn = new int[20];
            sizeOfColumn[indexType] = 3;
            sizeOfColumn[indexLib] = 20;
            sizeOfColumn[indexNbr] = 3;
            sizeOfColumn[indexTypeUnit] = 4;
            sizeOfColumn[indexPrixVente] = 8;
            sizeOfColumn[indexReduc] = 3;
            sizeOfColumn[indexMTVA] = 8;
            sizeOfColumn[indexMHTVA] = 8;
            sizeOfColumn[indexPCTVA] = 5;
            sizeOfColumn[indexMTVAC] = 8;

            // Suffix appended to each value before padding. For example, price "12,50" + "€"
            // padded to 8 gives "12,50€  ", then " :".
            string[] placeholderChar = new string[20];
            placeholderChar[indexType] = " ";
            placeholderChar[indexLib] = " ";
            placeholderChar[indexNbr] = " ";
            placeholderChar[indexTypeUnit] = " ";
            placeholderChar[indexPrixVente] = "€";
            placeholderChar[indexReduc] = "%";
            placeholderChar[indexMTVA] = "€";
            placeholderChar[indexMHTVA] = "€";
            placeholderChar[indexPCTVA] = "%";
            placeholderChar[indexMTVAC] = "€";

            // First pass: a row with an empty LibVisibleDevis cell clears both flags and stops the
            // scan. A row with an empty PrixVisibleDevis cell clears only dgvCatRowsPrint.
            bool dgvAtLeastOneRowOK = true;
            bool dgvCatRowsPrint = true;

            bool hasAtLeastOneReducGlobale = false;

            // The scan stops at the first hidden-label row, because the whole grid is then left
            // out.
            for (int iR = 0; iR < DGV.Rows.Count && dgvAtLeastOneRowOK != false; iR++)
            {
                // This loop runs at most once, for the single label-visibility column.
                for (int iC = indexLibVisibleDevis; iC == indexLibVisibleDevis && dgvAtLeastOneRowOK != false; iC++)
                {
                    if (DGV.Rows[iR].Cells[indexLibVisibleDevis].Value.ToString() == "")
                    {
                        dgvCatRowsPrint = false;
                        dgvAtLeastOneRowOK = false;
                    }
                }

                // Also runs at most once, and only while labels and prices are still printable.
                for (int iC = indexPrixVisibleDevis; dgvAtLeastOneRowOK && dgvCatRowsPrint && iC == indexPrixVisibleDevis; iC++)
                {
                    if (DGV.Rows[iR].Cells[indexPrixVisibleDevis].Value.ToString() == "")
                    {
                        dgvCatRowsPrint = false;
                    }
                }
            }

            // Second pass: stops at the first non-empty reduction cell. Without one, the reduction
            // column is dropped from the header and the rows.
            for (int iR2 = 0; iR2 < DGV.Rows.Count && hasAtLeastOneReducGlobale == false; iR2++)
            {
                for (int iC2 = indexReduc; iC2 == indexReduc && hasAtLeastOneReducGlobale == false; iC2++)
                {
                    if (DGV.Rows[iR2].Cells[indexReduc].Value.ToString() != "")
                    {
                        hasAtLeastOneReducGlobale = true;
                    }
                }
            }

            // Nothing is rendered once a hidden-label row was found.
            for (int iR = 0; dgvAtLeastOneRowOK && iR < DGV.Rows.Count; iR++)
            {
                // Header names are gathered on the first row only, with the same column filter as
                // the values below.
                for (int iC = 1; iR == 0 && iC < DGV.Columns.Count; iC++)
                {
                    if (dgvCatRowsPrint)
                    {
                        // col libelle & pre to htva ( cat + lib + pr nbr unitmo uniprix reduc ht)
                        if (DGV.Columns[iC].Visible && (iC >= 2 && iC <= 8 || iC == 11 || iC == 12) && (iC == indexReduc && hasAtLeastOneReducGlobale != false || iC != indexReduc))
                        {
                            colNames += DGV.Columns[iC].HeaderText.Replace(":", " ").PadRight(sizeOfColumn[iC]).Substring(0, sizeOfColumn[iC]) + " :";
                        }
                    }
                    else if (DGV.Columns[iC].Visible && (iC >= 2 && iC <= 4) && (iC == indexReduc && hasAtLeastOneReducGlobale != false || iC != indexReduc))
                    {
                        // col libelle & pre to htva ( cat + lib + pr nbr unitmo uniprix reduc ht)
                        colNames += DGV.Columns[iC].HeaderText.Replace(":", " ").PadRight(sizeOfColumn[iC]).Substring(0, sizeOfColumn[iC]) + " :";
                    }
                }

                // The header is added once, before the first row's values.
                if (iR == 0) buildingListing += colNames;

                // new line only if a row to print has been found.
                if (dgvAtLeastOneRowOK) buildingListing +=  '\r';
                

                // Price-visible grids print columns 2-8 plus 11 and 12. Otherwise only columns 2-4
                // are printed.
                for (int iC = 1; dgvAtLeastOneRowOK && iC < DGV.Columns.Count; iC++)
                {
                    if (DGV.Columns[iC].Visible)
                    {
                        if ((iC >= 2 && iC <= 8) || iC == 11 || iC == 12)
                        {
                            if (dgvAtLeastOneRowOK)
                            {
                                if (dgvCatRowsPrint)
                                {
                                    if ((iC == indexReduc && hasAtLeastOneReducGlobale != false || iC != indexReduc))
                                    {
                                        // Colons become spaces, the suffix is appended, and the
                                        // value is padded then cut to its width. A longer label is
                                        // truncated, for example to 20 characters.
                                        buildingListing += (DGV.Rows[iR].Cells[iC].Value.ToString().Replace(":", " ") + placeholderChar[iC]).PadRight(sizeOfColumn[iC]).Substring(0, sizeOfColumn[iC]) + " :";
                                    }
                                }
                                else
                                {
                                    // col libelle & pre to htva ( cat + lib + pr nbr unitmo uniprix reduc ht)
                                    if (iC != 11 && iC != 12 && iC >= 2 && iC <= 4 && (iC == indexReduc && hasAtLeastOneReducGlobale != false || iC != indexReduc))
                                    {
                                        // Price-hidden rendering: columns 2-4 only, with the same
                                        // padding.
                                        buildingListing += (DGV.Rows[iR].Cells[iC].Value.ToString().Replace(":", " ") + placeholderChar[iC]).PadRight(sizeOfColumn[iC]).Substring(0, sizeOfColumn[iC]) + " :";
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return buildingListing;
        }
                
        /// <summary>
        /// Shows the client text listing in a FrmListing dialog.
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e)
        {
            // The text is built from TLPData's controls plus the history listing.
            string strSource = FnGenerateListingFiche();

            FrmListing dialog = new FrmListing(strSource, false);

            dialog.ShowDialog();
        }

        /// <summary>
        /// Walks TLPData's visible controls in collection order. A label starts a new line padded
        /// to 40 characters, a checkbox prints its text with OUI or NON, and any other non-button
        /// control with text appends its value after " : ". The history listing is added at the
        /// end.
        /// </summary>
        private string FnGenerateListingFiche()
        {
            string buildingListing = string.Empty;
            string strSourceLBL = string.Empty;

            buildingListing += "Fiche Client ";
            buildingListing += "\r\n--------" + "".PadRight("Fiche Client ".Length, '-');

            // The order of the output lines follows the order of TLPData.Controls.
            foreach (Control c in TLPData.Controls)
            {
                // The first entries of the label and text box arrays are skipped.
                if (c != LBLData[0] && c != TBData[0] && c.Visible == true)
                {
                    // The label text is remembered so that a value repeating it can be suppressed.
                    if (c.GetType().Name.ToString() == "myLabel" && c.Text != "")
                    {
                        buildingListing += "\r\n" + c.Text.PadRight(40);
                        strSourceLBL = c.Text;
                    }
                    else if (c.GetType().Name == "myCheckBox" || c.GetType().Name == "CheckBox")
                    {
                        // Checkboxes print "text : OUI" or "text : NON".
                        buildingListing += "\r\n" + c.Text.PadRight(25) + " : ";
                        if (((CheckBox)c).Checked)
                        {
                            buildingListing += "OUI";
                        }
                        else
                        {
                            buildingListing += "NON";
                        }
                    }
                    else if (c.GetType().Name.ToString() != "Button" && c.Text != "")
                    {
                        // The separator is written before the value checks, so a skipped value
                        // leaves " : " with nothing after it.
                        buildingListing += " : ";

                        // Values are skipped when they equal the preceding label, contain the
                        // filtered digit string, or read "0,00".
                        if (strSourceLBL != c.Text && !c.Text.Contains("2999") && c.Text != "0,00")
                        {
                            string tmpSource = string.Empty;

                            // For text containing colons, only the parts after the first colon are
                            // kept, joined with spaces. For example, "TOTAL HTVA:100€" gives "100€
                            // ".
                            if (c.Text.Contains(':'))
                            {
                                for (int i = 1; i < c.Text.Split(':').Count(); i++)
                                {
                                    tmpSource += c.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                tmpSource = c.Text;
                            }

                            // The cleaned value is also dropped when it equals the preceding
                            // label.
                            if (tmpSource != strSourceLBL)
                                buildingListing += tmpSource;
                        }
                    }
                }
            }

            // The history listing is appended after the fields.
            buildingListing += FnGenerateListingListDevis();

            return buildingListing;
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void BTAddDevis_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void BTAddFacture_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closes without saving. Only changes already written by other handlers remain stored.
        /// </summary>
        private void TSBCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Empty handler.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the add dialog in poste mode (flags true, false) for this devis, then rebuilds the
        /// view to show the new poste.
        /// </summary>
        private void TSBAddPoste_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis FAPTD = new FrmAddPosteOptionInDevis(DBIDDevis, true,false);
            FAPTD.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Same dialog in option mode (flags false, true).
        /// </summary>
        private void TSBAddOption_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis FAPO = new FrmAddPosteOptionInDevis(DBIDDevis,false, true);
            FAPO.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Wired to the "AJOUT POSTE" button. It opens the same poste dialog as TSBAddPoste_Click.
        /// </summary>
        private void myButton1_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis FAPTD = new FrmAddPosteOptionInDevis(DBIDDevis, true, false);
            FAPTD.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Wired to the "AJOUT OPTION" button. It opens the option dialog and rebuilds the view.
        /// </summary>
        private void BTAddOpt_Click(object sender, EventArgs e)
        {
            FrmAddPosteOptionInDevis FAPO = new FrmAddPosteOptionInDevis(DBIDDevis, false, true);
            FAPO.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// Shows the stored HTVA sum from DevisMgr in a message box.
        /// </summary>
        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show("result:"+ DevisMgr.getMontantDevisHTVA(DBIDDevis));
        }

        /// <summary>
        /// Runs when a client is chosen in new-devis mode. It loads that client's worksites and the
        /// client block.
        /// </summary>
        private void CBClient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the blank entry and a null selection is ignored, so clearing the picker
            // leaves the previous client loaded.
            if (CBClient.SelectedIndex != 0 && CBClient.SelectedItem != null)
            {
                DBIDClient = ((myCBItem)CBClient.SelectedItem).getID();
                FnLoadChantier();
                FnLoadFicheDevis();
            }
        }

        /// <summary>
        /// Shifts the validity window to start today while keeping its length, and stores the new
        /// dates. This happens only while the devis is not accepted and has never been sent. For
        /// example, a 30-day window becomes today to today + 30.
        /// </summary>
        private void FnSetDevisValidityDates()
        {
            // Once a devis is accepted or has a send date, its dates are left alone.
            if (!DevisMgr.isDevisAccepted(DBIDDevis) && DTPEnvoi.Value == defaultDateValueDate)
            {
                // The length is taken before either picker changes.
                double devisValidityDays = (DTPDateDevisEnd.Value - DTPDateDevisStart.Value).TotalDays;
                // Setting the start date fires DTPDateDevisStart_ValueChanged, which moves the end
                // to start plus one month. The next line restores the original length.
                DTPDateDevisStart.Value = DateTime.Today;
                DTPDateDevisEnd.Value = DateTime.Today.AddDays(devisValidityDays);
                // The dates are written at once through DevisMgr, independently of the full save
                // that follows in the callers.
                DevisMgr.setValidityDates(DTPDateDevisStart.Value, DTPDateDevisEnd.Value, DBIDDevis);
            }
        }

        /// <summary>
        /// Prepares the devis as sent, saves it, then builds the document, converts it to PDF and
        /// uploads it in the background. Nothing is generated if the save fails.
        /// </summary>
        private void TSBPrintDevis_Click(object sender, EventArgs e)
        {
            // Must run before the send date is stamped, because FnSetDevisValidityDates only
            // shifts the dates while the send date is still the sentinel.
            FnSetDevisValidityDates();

            // A devis still in creation becomes PRET when printed. Later states are kept.
            if (CBDevisAccepte.SelectedIndex == _DEVIS_ENCOURS_VALUE)
            {
                CBDevisAccepte.SelectedIndex = _DEVIS_PRET_VALUE;
            }

            // The send date is set only once, on the first print or mail.
            if (DTPEnvoi.Value == defaultDateValueDate)
            {
                DTPEnvoi.Value = DateTime.Today;
            }

            if (FnSaveDevis(false)) { 

                // stock the values to export in Doc
                Devis devisToExport = DevisGenerator.getDevis(DBIDDevis);

                // DevisGenerator reads the just-saved row, so the document matches what was
                // stored.
                string dernieredocPATH = docxMgr.generateDocxForDevis(devisToExport, true, false);

                // The PDF path is the docx path with "docx" replaced by "pdf". The returned path
                // is the one uploaded.
                dernieredocPATH = ConvertToPDF.Convert(dernieredocPATH, dernieredocPATH.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF );

                // The upload runs on its own thread, so the form stays responsive.
                ThreadUploadDocument ThreadUploadDoc = new ThreadUploadDocument(dernieredocPATH);
                ThreadUploadDoc.FnStartThread();
            }
        }

        /// <summary>
        /// Opens the new-worksite form for this client and selects the new worksite if one was
        /// added.
        /// </summary>
        private void BTAddChant_Click(object sender, EventArgs e)
        {
            if (DBIDClient != "")
            {
                // The worksite count before and after the dialog tells whether a worksite was
                // created, since the dialog returns nothing to check.
                string sqlReq = "SELECT COUNT(*) FROM ADRESSE_CHANTIER WHERE IDClient='" + DBIDClient + "' ;";

                int nbrChant = SQLQuery.FnExecSelectCount(sqlReq);
                FrmFicheAdresseChantier FAdrChantier = new FrmFicheAdresseChantier("", DBIDClient);
                FAdrChantier.ShowDialog();

                if (nbrChant < SQLQuery.FnExecSelectCount(sqlReq))
                {
                    FnLoadChantier();
                    // The combo picks the item with the highest id as the newly created one.
                    CBChantier.SelectedIndex = CBChantier.getIndexForLastIDCreated();
                }
            }
        }

        /// <summary>
        /// Attached only at the end of FrmFicheDevis_Load.
        /// </summary>
        private void CBChantier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The blank entry at index 0 maps to "0", not to an empty id.
            if (CBChantier.SelectedItem != null && CBChantier.SelectedIndex != 0)
            {
                DBIDChantier = ((myCBItem)CBChantier.SelectedItem).getID();
            }
            else DBIDChantier = "0";
        }

        /// <summary>
        /// Forwards the new checked state to the shared routine that FrmFicheDevis_Load also calls
        /// directly.
        /// </summary>
        private void CKBAcompte_CheckedChanged(object sender, EventArgs e)
        {
            FnCKBAcompte_CheckedChanged(((CheckBox)sender).Checked);
        }

        /// <summary>
        /// Enables the deposit percentage and shows the amount only while a deposit invoice is
        /// requested.
        /// </summary>
        private void FnCKBAcompte_CheckedChanged(bool isChecked)
        {
            if (isChecked)
            {
                NumPCAcompte.Enabled = TBMontantAcompteHTVA.Visible = true;
            }
            else
            {
                TBMontantAcompteHTVA.Visible = false;
                NumPCAcompte.Enabled = false;
            }
        }

        /// <summary>
        /// Offers to push the chosen global VAT rate onto every prestation of this devis, in the
        /// poste and option tables for both materials and labour.
        /// </summary>
        private void CBRegimeTVAGlobal_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A devis that is not saved has no prestations to update.
            if (this.DBIDDevis == "")
                return;

            // Declining leaves every prestation's own rate unchanged, while the combo keeps the
            // new rate for later prestations and saves.
            DialogResult userChoice = MessageBox.Show("Confirmer la modification de TVA pour toutes les prestations ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (userChoice == DialogResult.Yes)
            {
                string sqlQuery = "";

                // Each update picks the prestation ids belonging to postes (or options) of this
                // devis and sets their TVA column to the combo text.
                sqlQuery = "UPDATE `DEVIS_POSTE_PREST_MAT` SET `TVA` = '" + CBRegimeTVAGlobal.Text + "' WHERE `DEVIS_POSTE_PREST_MAT`.`ID` IN ( SELECT DEVIS_POSTE_PREST_MAT.`ID` FROM (SELECT ID FROM `DEVIS_POSTE_PREST_MAT`) as tmpPrest , `DEVIS_POSTE` WHERE `DEVIS_POSTE_PREST_MAT`.`IDPoste` = `DEVIS_POSTE`.`ID` AND `DEVIS_POSTE`.`IDDevis` = '" + DBIDDevis + "' )";
                SQLQuery.FnExecUpdateQuery(sqlQuery);

                sqlQuery = "UPDATE `DEVIS_POSTE_PREST_MO` SET `TVA` = '" + CBRegimeTVAGlobal.Text + "' WHERE `DEVIS_POSTE_PREST_MO`.`ID` IN ( SELECT DEVIS_POSTE_PREST_MO.`ID` FROM (SELECT ID FROM `DEVIS_POSTE_PREST_MO`) as tmpPrest , `DEVIS_POSTE` WHERE `DEVIS_POSTE_PREST_MO`.`IDPoste` = `DEVIS_POSTE`.`ID` AND `DEVIS_POSTE`.`IDDevis` = '" + DBIDDevis + "' )";
                SQLQuery.FnExecUpdateQuery(sqlQuery);


                sqlQuery = "UPDATE `DEVIS_OPTION_PREST_MAT` SET `TVA` = '" + CBRegimeTVAGlobal.Text + "' WHERE `DEVIS_OPTION_PREST_MAT`.`ID` IN ( SELECT DEVIS_OPTION_PREST_MAT.`ID` FROM (SELECT ID FROM `DEVIS_OPTION_PREST_MAT`) as tmpPrest , `DEVIS_OPTION` WHERE `DEVIS_OPTION_PREST_MAT`.`IDOPTION` = `DEVIS_OPTION`.`ID` AND `DEVIS_OPTION`.`IDDevis` = '" + DBIDDevis + "' )";
                SQLQuery.FnExecUpdateQuery(sqlQuery);

                sqlQuery = "UPDATE `DEVIS_OPTION_PREST_MO` SET `TVA` = '" + CBRegimeTVAGlobal.Text + "' WHERE `DEVIS_OPTION_PREST_MO`.`ID` IN ( SELECT DEVIS_OPTION_PREST_MO.`ID` FROM (SELECT ID FROM `DEVIS_OPTION_PREST_MO`) as tmpPrest , `DEVIS_OPTION` WHERE `DEVIS_OPTION_PREST_MO`.`IDOPTION` = `DEVIS_OPTION`.`ID` AND `DEVIS_OPTION`.`IDDevis` = '" + DBIDDevis + "' )";
                SQLQuery.FnExecUpdateQuery(sqlQuery);

                // The rebuild shows the new TVAC totals.
                refreshDevisView();
            }
        }

        /// <summary>
        /// Marks the devis accepted, saves it, opens the invoice form for it, then closes this
        /// form.
        /// </summary>
        private void TSBCreateFacture_Click(object sender, EventArgs e)
        {
            // Starts at Yes, so devis that are PRET, accepted or finished go straight on without a
            // question.
            DialogResult userChoice = DialogResult.Yes;
            if(this.DBIDDevis == "")
                return;

            // Refused and in-creation devis ask first, because creating an invoice will accept
            // them.
            if (CBDevisAccepte.SelectedIndex == _DEVIS_REFUSE_VALUE || CBDevisAccepte.SelectedIndex == _DEVIS_ENCOURS_VALUE)
            {
                userChoice = MessageBox.Show("Indiquer le devis comme accepté et créer la première facture ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }

            if (userChoice == DialogResult.Yes)
            {
                // Also sets TRAVAUX TERMINÉS back to ACCEPTÉ. The selection change turns on the
                // acceptance date, defaulting to today.
                CBDevisAccepte.SelectedIndex = _DEVIS_ACCEPTE_VALUE;
                // The invoice form opens only after a successful save, so it reads the accepted
                // state.
                if (FnSaveDevis(false))
                {
                    
                    FrmFicheFacture FFF = new FrmFicheFacture(DBIDClient, DBIDDevis, "",true);
                    FFF.ShowDialog();
                    // This form closes once the invoice form is dismissed.
                    Close();
                }
            }
        }

        /// <summary>
        /// The id is followed by ";", the list format FrmMailingDevis receives. The true flag opens
        /// it for a reminder.
        /// </summary>
        private void TSBRappel_Click(object sender, EventArgs e)
        {
            // Opens the mailing form modally.
            FrmMailingDevis frmMail = new FrmMailingDevis(DBIDDevis + ";",true);
            frmMail.ShowDialog();
        }

        /// <summary>
        /// Runs the same preparation as printing, then fills the placeholders of the default mail
        /// text and opens the mail form. Nothing is sent when the save fails.
        /// </summary>
        private void TSBMail_Click(object sender, EventArgs e)
        {
            // Called before the send date is stamped, for the same reason as in
            // TSBPrintDevis_Click.
            FnSetDevisValidityDates();
            if (DTPEnvoi.Value == defaultDateValueDate)
            {
                DTPEnvoi.Value = DateTime.Today;
            }
            if (CBDevisAccepte.SelectedIndex == _DEVIS_ENCOURS_VALUE)
            {
                CBDevisAccepte.SelectedIndex = _DEVIS_PRET_VALUE;
            }

            if (FnSaveDevis(false))
            {
                string MailText = myTextLibrary.getMailDevisDefaultMessage();

                // The fast-reduction paragraph is included only while the offer stands and is not
                // yet validated. Otherwise its placeholder is removed.
                if (CKBCanHaveReducFastAccepted.Checked && !CKBisReducFastAcceptedValid.Checked)
                {
                    MailText = MailText.Replace("#DEVISFASTREDUC#", myTextLibrary.getMailDevisFastReducLine());
                    MailText = MailText.Replace("#DATEFASTREDUC#", DTPDateForReducFast.Value.ToString("dd/MM/yyyy"));
                    MailText = MailText.Replace("#PCFASTREDUC#", NumPCReducFastAccepted.Value.ToString());


                    if (CKBisReducFastAcceptedValid.Checked)
                    {
                        MailText = MailText.Replace("#MTVACFASTREDUC#", FormatMgr.FnFormatNumber(DevisMgr.getMontantDevisMTVACWithReducNoRecalculation(DBIDDevis)));
                    }
                    else
                    {
                        // The mailed amount is the reduced TVAC total with the fast percentage
                        // applied. For example, 1210 with 5% gives 1210*95/100 = 1149.5.
                        MailText = MailText.Replace("#MTVACFASTREDUC#", FormatMgr.FnFormatNumber(DevisMgr.getMontantDevisMTVACWithReducNoRecalculation(DBIDDevis) * (100 - NumPCReducFastAccepted.Value) / 100));
                    }
                }else
                {
                    MailText = MailText.Replace("#DEVISFASTREDUC#", "");
                }

                // With the 6% attestation, the mail quotes the pre-reduction HTVA at both rates.
                // For example, 1000 gives 1060 and 1210.
                if (CKBAttest6pc.Checked)
                {
                    decimal montantHTVA = MontantDevisHTVA;
                    decimal tmp6pc = 1.06m;
                    decimal tmp21pc = 1.21m;
                    MailText = MailText.Replace("#6PCATTEST#", myTextLibrary.getMailDevis6PCAttestationLine());
                    // Both amounts use MontantDevisHTVA, the sum before any global reduction.
                    MailText = MailText.Replace("#MTVAC6PC#", FormatMgr.FnFormatNumber(montantHTVA * tmp6pc));
                    MailText = MailText.Replace("#MTVAC21PC#", FormatMgr.FnFormatNumber(montantHTVA * tmp21pc));
                }
                else
                {
                    MailText = MailText.Replace("#6PCATTEST#", "");
                }
                
                // The mail form gets the devis id list, the default title and the filled text.
                FrmMailingDevis frmMail = new FrmMailingDevis(DBIDDevis + ";", 0, true, myTextLibrary.getMailDevisTitleDefaultMessage(), MailText);
                frmMail.ShowDialog();
            }
        }

        /// <summary>
        /// Every change of the start date resets the end to one month later. Code that sets both
        /// pickers must set the end last.
        /// </summary>
        private void DTPDateDevisStart_ValueChanged(object sender, EventArgs e)
        {
            DTPDateDevisEnd.Value = DTPDateDevisStart.Value.AddMonths(1);
        }

        /// <summary>
        /// Keeps the acceptance date in step with the state. ACCEPTÉ enables it and fills today if
        /// it held the sentinel. TRAVAUX TERMINÉS leaves it as it is. Every other state resets it
        /// to the sentinel and disables it.
        /// </summary>
        private void CBDevisAccepte_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CBDevisAccepte.SelectedIndex == _DEVIS_ACCEPTE_VALUE) { 
                DTPDateAccept.Enabled = true;
                // An existing acceptance date is kept when switching back to ACCEPTÉ.
                if (DTPDateAccept.Value.ToString("yyyy-MM-dd") == defaultDateValue) {
                    DTPDateAccept.Value = DateTime.Today;
                }
            } else if(CBDevisAccepte.SelectedIndex != _DEVIS_TRAVAUX_TERMINES_VALUE){
                // The sentinel makes FnSaveDevis and the next load treat the devis as not
                // accepted.
                DTPDateAccept.Value = defaultDateValueDate;
                DTPDateAccept.Enabled = false;
            }
        }

        /// <summary>
        /// Opens a blank client form and selects the new client if one was created. The picker
        /// change then loads that client's worksites.
        /// </summary>
        private void BTAddCli_Click(object sender, EventArgs e)
        {
            string sqlReq = "SELECT COUNT(*) FROM CLIENT;";

            // Like BTAddChant_Click, creation is detected by comparing the row counts before and
            // after the dialog. This variable counts clients.
            int nbrDevis = SQLQuery.FnExecSelectCount(sqlReq);
            FrmFicheClient CurrentFrmFicheClient = new FrmFicheClient("");
            CurrentFrmFicheClient.ShowDialog();

            // The picker is rebuilt, then the entry with the highest id is selected.
            if (nbrDevis < SQLQuery.FnExecSelectCount(sqlReq))
            {
                FnFillCBClient();
                CBClient.SelectedIndex = CBClient.getIndexForLastIDCreated();
            }
        }

        /// <summary>
        /// Handler of the hidden "test" toolbar button. It starts a preview thread for this devis.
        /// </summary>
        private void toolStripButton1_Click_2(object sender, EventArgs e)
        {
            ThreadGeneratePreviewDevis ThreadGenPreview = new ThreadGeneratePreviewDevis(DBIDDevis);
            ThreadGenPreview.FnStartThread();
        }

        /// <summary>
        /// Saves, generates the document with preview flags, converts it to PDF and opens it.
        /// Unlike printing, it does not change the state or the send date.
        /// </summary>
        private void TSBShowDevis_Click(object sender, EventArgs e)
        {
            if (DBIDDevis == "")
                return;

            // The save result is not used, so the preview is built from whatever is stored if the
            // save fails.
            FnSaveDevis(false);

            // stock the values to export in Doc
            Devis devisToExport = DevisGenerator.getDevis(DBIDDevis);

            // Different flags from the print path, producing a preview document.
            string dernieredocPATH = docxMgr.generateDocxForDevis(devisToExport, false, false, false, true);

            dernieredocPATH = ConvertToPDF.Convert(dernieredocPATH, dernieredocPATH.Replace("docx", "pdf"), Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatPDF);

            OuvertureMgr.FnOuvrir(dernieredocPATH);
        }

        /// <summary>
        /// Typing a percentage has effect only while the reduction box is checked.
        /// </summary>
        private void NumPCReducGlobale_ValueChanged(object sender, EventArgs e)
        {
            if (CKBReduc.Checked)
                FnRecalculateMontant();
        }

        /// <summary>
        /// Stores the global reduction percentage at once, then refreshes the TVAC, HTVA and
        /// deposit displays. The DevisMgr getters take only the devis id, so the percentage must be
        /// in the database before they are called.
        /// </summary>
        private void FnRecalculateMontant()
        {
            // This write happens even for an unsaved devis, whose id is empty.
            string nqSqlQuery = "UPDATE `DEVIS` SET `NumPCReducGlobale` = '" + NumPCReducGlobale.Value.ToString().Replace(',', '.') + "' WHERE `DEVIS`.`ID` = '" + DBIDDevis + "';";
            SQLQuery.FnExecUpdateQuery(nqSqlQuery);

            // The fast reduction counts only when the offer is enabled and validated.
            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReducAndFastAcceptedReduc(DBIDDevis);
            }
            else
            {
                MontantDevisTVAC = DevisMgr.getMontantDevisTVACWithReduc(DBIDDevis);
            }
            TBMontantTVACAPayer.Text = FormatMgr.FnFormatNumber(MontantDevisTVAC) + "€";

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100 ) + "€";
            }
            else
            {
                TBMontantHTVA.Text = FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
            }

            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100 * (100 - NumPCReducFastAccepted.Value) / 100) + "€";
            }
            else
            {
                TBTotalDevisHTVA.Text = "TOTAL HTVA:" + FormatMgr.FnFormatNumber(MontantDevisHTVA * (100 - NumPCReducGlobale.Value) / 100) + "€";
            }

            if (CKBAcompte.Checked)
            {
                if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
                {
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100) * ((100 - NumPCReducFastAccepted.Value) / 100);
                }else
                {
                    MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100);
                }
                TBMontantAcompteHTVA.Text = FormatMgr.FnFormatNumber(MontantAcompteHTVA);
            }
        }

        /// <summary>
        /// Unchecking the reduction box clears the percentage.
        /// </summary>
        private void CKBReduc_CheckedChanged(object sender, EventArgs e)
        {
            if (CKBReduc.Checked == false)
            {
                // Setting the value to 0 fires NumPCReducGlobale_ValueChanged, which does nothing
                // because the box is now unchecked. The explicit call below therefore does the
                // recalculation.
                NumPCReducGlobale.Value = 0;
                FnRecalculateMontant();
            }
        }

        /// <summary>
        /// Recomputes only the deposit amount, with the same formula as FnRecalculateMontant.
        /// Nothing is written to the database until the next save.
        /// </summary>
        private void NumPCAcompte_ValueChanged(object sender, EventArgs e)
        {
            if (CKBisReducFastAcceptedValid.Checked && CKBCanHaveReducFastAccepted.Checked)
            {
                MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100) * ((100 - NumPCReducFastAccepted.Value) / 100);
            }
            else
            {
                MontantAcompteHTVA = MontantDevisHTVA * NumPCAcompte.Value / 100 * ((100 - NumPCReducGlobale.Value) / 100);
            }
            TBMontantAcompteHTVA.Text = FormatMgr.FnFormatNumber(MontantAcompteHTVA);
        }

        /// <summary>
        /// The client block acts as a link: clicking it opens that client's form.
        /// </summary>
        private void LBLInfoClient_Click(object sender, EventArgs e)
        {
            if(DBIDClient != "")
            {
                FrmFicheClient Client = new FrmFicheClient(DBIDClient);
                Client.ShowDialog();
            }
        }

        /// <summary>
        /// Validating or unvalidating the fast reduction changes every total, so all totals are
        /// recomputed.
        /// </summary>
        private void CKBisReducFastAcceptedValid_CheckedChanged(object sender, EventArgs e)
        {
            FnRecalculateMontant();
        }

        /// <summary>
        /// Switching the fast-reduction offer resets its percentage to 0 and its date to today,
        /// recomputes the totals, then shows or hides its controls.
        /// </summary>
        private void CKBCanHaveReducFastAccepted_CheckedChanged(object sender, EventArgs e)
        {
            // These resets fire the fields' own handlers. The percentage handler recalculates only
            // when both boxes are checked.
            NumPCReducFastAccepted.Value = 0; DTPDateForReducFast.Value = System.DateTime.Today;
            FnRecalculateMontant();
            ShowHideControlsReducFast(CKBCanHaveReducFastAccepted.Checked);
        }

        /// <summary>
        /// Recalculates only while the fast reduction is both offered and validated. Otherwise the
        /// percentage does not affect the totals.
        /// </summary>
        private void NumPCReducFastAccepted_ValueChanged(object sender, EventArgs e)
        {
            if (CKBCanHaveReducFastAccepted.Checked && CKBisReducFastAcceptedValid.Checked)
                FnRecalculateMontant();
        }

        /// <summary>
        /// After the reorder dialog the whole view is rebuilt, because postes and options are laid
        /// out in their stored order.
        /// </summary>
        private void TSBReOrder_Click(object sender, EventArgs e)
        {
            FrmReOrderPostesOptions frmReOrder = new FrmReOrderPostesOptions(DBIDDevis);
            frmReOrder.ShowDialog();

            refreshDevisView();
        }

        /// <summary>
        /// refill the dgv with the prestations of a poste or an option
        /// </summary>
        /// <param name="postID"></param>
        /// <param name="typePO"></param>
        /// <param name="dgv"></param>
        /// <returns>total HT of the row</returns>
        private decimal FnReFillDGVforPosteOption(string postID, string typePO, DataGridView dgv)
        {
            // define the dgv
            dgv.Columns.Clear();
            // Clearing columns and data source first prevents the button columns from piling up on
            // each refill.
            dgv.DataSource = null;

            string requeteSQL = "";
            // The poste and option queries union three row kinds: labour, materials whose
            // reference does not start with PU, and materials whose reference does start with PU,
            // labelled Prestation Unique. HTVA is computed per row as
            // ROUND(number*price*(1-reduction/100),2). For example, 3 × 40 with 10% gives 108.00.
            // Rows are ordered by PrestationOrdre.
            if (typePO == "POSTE") requeteSQL = "SELECT DEVIS_POSTE_PREST_MO.ID as Id_DEVIS_POSTE_PREST, 'Main d oeuvre' as 'Catégorie', MAINOEUVRE.Libelle, DEVIS_POSTE_PREST_MO.Nombre as Nbr, TYPE_UNITE_MAINOEUVRE.Libelle as libmo, DEVIS_POSTE_PREST_MO.PrixVente as Prix, DEVIS_POSTE_PREST_MO.Reduction as 'Reduc', ROUND ( (DEVIS_POSTE_PREST_MO.Nombre * DEVIS_POSTE_PREST_MO.PrixVente * ( 1 - DEVIS_POSTE_PREST_MO.Reduction/100  ) ),2) as 'HTVA',    DEVIS_POSTE_PREST_MO.TVA as 'pcTVA', LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDPOSTE   FROM DEVIS_POSTE_PREST_MO, MAINOEUVRE, TYPE_UNITE_MAINOEUVRE WHERE DEVIS_POSTE_PREST_MO.IDPoste ='" + postID + "' AND MAINOEUVRE.ID = DEVIS_POSTE_PREST_MO.IDMO and TYPE_UNITE_MAINOEUVRE.ID=MAINOEUVRE.IDTypeUnite UNION SELECT DEVIS_POSTE_PREST_MAT.ID as Id_DEVIS_POSTE_PREST, 'Matériaux' as 'Catégorie', MATERIAUX.Libelle, DEVIS_POSTE_PREST_MAT.Nombre  as Nbr, TYPE_UNITE_MATERIAUX.Libelle as libmat, DEVIS_POSTE_PREST_MAT.PrixVente as Prix, DEVIS_POSTE_PREST_MAT.Reduction as 'Reduc', ROUND (( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  )),2 ) as 'HTVA' ,    DEVIS_POSTE_PREST_MAT.TVA as 'pcTVA'    , LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDPOSTE   FROM DEVIS_POSTE_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_POSTE_PREST_MAT.IDPoste ='" + postID + "' AND MATERIAUX.ID = DEVIS_POSTE_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite  AND MATERIAUX.Reference NOT LIKE 'PU%' UNION SELECT DEVIS_POSTE_PREST_MAT.ID as Id_DEVIS_POSTE_PREST, 'Prestation Unique' as 'Catégorie', MATERIAUX.Libelle, DEVIS_POSTE_PREST_MAT.Nombre  as Nbr, TYPE_UNITE_MATERIAUX.Libelle as libmat, DEVIS_POSTE_PREST_MAT.PrixVente as Prix, DEVIS_POSTE_PREST_MAT.Reduction as 'Reduc', ROUND(( DEVIS_POSTE_PREST_MAT.Nombre * DEVIS_POSTE_PREST_MAT.PrixVente * ( 1 - DEVIS_POSTE_PREST_MAT.Reduction/100  ) ),2) as 'HTVA' ,   DEVIS_POSTE_PREST_MAT.TVA as 'pcTVA' ,  LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDPOSTE   FROM DEVIS_POSTE_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_POSTE_PREST_MAT.IDPoste ='" + postID + "' AND MATERIAUX.ID = DEVIS_POSTE_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite  AND MATERIAUX.Reference LIKE 'PU%'  ORDER BY PO ";
            else requeteSQL = "SELECT DEVIS_OPTION_PREST_MO.ID as Id_DEVIS_OPTION_PREST, 'Main_d_oeuvre' as 'Catégorie', MAINOEUVRE.Libelle, DEVIS_OPTION_PREST_MO.Nombre as Nbr, TYPE_UNITE_MAINOEUVRE.Libelle as libmo, DEVIS_OPTION_PREST_MO.PrixVente as Prix, DEVIS_OPTION_PREST_MO.Reduction as 'Reduc', ROUND(( DEVIS_OPTION_PREST_MO.Nombre * DEVIS_OPTION_PREST_MO.PrixVente * ( 1 - DEVIS_OPTION_PREST_MO.Reduction/100  ) ),2) as 'HTVA',    DEVIS_OPTION_PREST_MO.TVA as 'pcTVA'  , LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDOPTION   FROM DEVIS_OPTION_PREST_MO, MAINOEUVRE, TYPE_UNITE_MAINOEUVRE WHERE DEVIS_OPTION_PREST_MO.IDOption ='" + postID + "' AND MAINOEUVRE.ID = DEVIS_OPTION_PREST_MO.IDMO and TYPE_UNITE_MAINOEUVRE.ID=MAINOEUVRE.IDTypeUnite UNION SELECT DEVIS_OPTION_PREST_MAT.ID as Id_DEVIS_OPTION_PREST, 'Matériaux' as 'Catégorie', MATERIAUX.Libelle, DEVIS_OPTION_PREST_MAT.Nombre as Nbr, TYPE_UNITE_MATERIAUX.Libelle as libmat, DEVIS_OPTION_PREST_MAT.PrixVente as Prix, DEVIS_OPTION_PREST_MAT.Reduction as 'Reduc', ROUND(( DEVIS_OPTION_PREST_MAT.Nombre * DEVIS_OPTION_PREST_MAT.PrixVente * ( 1 - DEVIS_OPTION_PREST_MAT.Reduction/100  )),2) as 'HTVA',     DEVIS_OPTION_PREST_MAT.TVA as 'pcTVA'   , LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDOPTION   FROM DEVIS_OPTION_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_OPTION_PREST_MAT.IDOption ='" + postID + "' AND MATERIAUX.ID = DEVIS_OPTION_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite AND MATERIAUX.Reference NOT LIKE 'PU%' UNION SELECT DEVIS_OPTION_PREST_MAT.ID as Id_DEVIS_OPTION_PREST, 'Prestation Unique' as 'Catégorie', MATERIAUX.Libelle, DEVIS_OPTION_PREST_MAT.Nombre as Nbr, TYPE_UNITE_MATERIAUX.Libelle as libmat, DEVIS_OPTION_PREST_MAT.PrixVente as Prix, DEVIS_OPTION_PREST_MAT.Reduction as 'Reduc', ROUND( ( DEVIS_OPTION_PREST_MAT.Nombre * DEVIS_OPTION_PREST_MAT.PrixVente * ( 1 - DEVIS_OPTION_PREST_MAT.Reduction/100  )),2) as 'HTVA'  , DEVIS_OPTION_PREST_MAT.TVA as 'pcTVA'  ,   LibVisibleDevis, PrixVisibleDevis, PrestationOrdre as PO, IDOPTION   FROM DEVIS_OPTION_PREST_MAT, MATERIAUX, TYPE_UNITE_MATERIAUX WHERE DEVIS_OPTION_PREST_MAT.IDOption ='" + postID + "' AND MATERIAUX.ID = DEVIS_OPTION_PREST_MAT.IDMateriaux and TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite AND MATERIAUX.Reference LIKE 'PU%'  ORDER BY PO ;";

            string response = SQLQuery.FnExecSelectQueryXML(requeteSQL); // execute the query
            // The literal text "null" and all-zero dates are blanked, so empty cells read as "" in
            // the checks that follow.
            response = response.Replace("null", ""); response = response.Replace("0000-00-00", "");
            XmlReader xmlData2 = XmlReader.Create(new System.IO.StringReader(response));
            DataSet ds = new DataSet();
            // ReadXml yields no table when the query returns no rows. The grid then stays empty
            // and the method returns 0.
            ds.ReadXml(xmlData2);

            decimal returnHTVATotalMontant = 0;
            if (ds.Tables.Count > 0)
            {
                dgv.DataSource = ds.Tables[0];
                // Column 0 holds the prestation id. It stays in the cells for
                // DGVPrestation_CellClick but is hidden.
                dgv.Columns[0].Visible = false;

                DataGridViewButtonColumn BTColDelete = new DataGridViewButtonColumn();
                dgv.Columns.Add(BTColDelete);
                BTColDelete.HeaderText = "Supprimer";
                BTColDelete.Text = "Supprimer";
                BTColDelete.Name = "btn";
                BTColDelete.UseColumnTextForButtonValue = true;

                DataGridViewButtonColumn BTColModify = new DataGridViewButtonColumn();
                dgv.Columns.Add(BTColModify);
                BTColModify.HeaderText = "Modifier";
                BTColModify.Text = "Modifier";
                BTColModify.Name = "btnMod";
                BTColModify.UseColumnTextForButtonValue = true;

                // The four button columns are added after the data columns, so their positions
                // follow the data. They are located again below by header text.
                this.BTColUp = new System.Windows.Forms.DataGridViewButtonColumn();
                this.BTColUp.DefaultCellStyle.Font = new System.Drawing.Font("Wingdings", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
                this.BTColUp.HeaderText = "HAUT";
                this.BTColUp.Name = "U";
                this.BTColUp.Text = "é";
                this.BTColUp.UseColumnTextForButtonValue = true;
                dgv.Columns.Add(this.BTColUp);

                this.BTColDown = new System.Windows.Forms.DataGridViewButtonColumn();
                this.BTColDown.DefaultCellStyle.Font = new System.Drawing.Font("Wingdings", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
                this.BTColDown.HeaderText = "BAS";
                this.BTColDown.Name = "D";
                this.BTColDown.Text = "ê";
                this.BTColDown.UseColumnTextForButtonValue = true;
                dgv.Columns.Add(this.BTColDown);

                int colHTVAIndex = 0;   
                // Headers are translated first, then matched in lower case to set the shared
                // column positions. The last match wins, and column 0 is never examined.
                for (int i = 1; i < dgv.ColumnCount; i++)
                {
                    dgv.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(dgv.Columns[i].HeaderText);
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("libelle")) { indexLib = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("libvisibledevis")) { indexLibVisibleDevis = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("prixvisibledevis")) { indexPrixVisibleDevis = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("pctva")) { indexPCTVA = i; }

                    if (dgv.Columns[i].HeaderText.ToLower().Contains("catégorie")) { indexColCateg = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("supprimer")) { indexColDelete = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("modifier")) { indexColModify = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("htva")) { colHTVAIndex = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("haut")) { indexMoveUp = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("bas")) { indexMoveDown = i; }
                    // The order column must match "po" exactly, since other headers could contain
                    // those letters.
                    if (dgv.Columns[i].HeaderText.ToLower() == "po") { indexPrestationOrdre = i; }
                    if (dgv.Columns[i].HeaderText.ToLower().Contains("idposte")) { indexIDPoste = i; }
                }
                // The label column takes the remaining width. Helper columns such as the category,
                // visibility flags, order and parent id stay in the data but are hidden.
                dgv.Columns[indexLib].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgv.Columns[indexColCateg].Visible = false;
                dgv.Columns[indexLibVisibleDevis].Visible = false;
                dgv.Columns[indexPrixVisibleDevis].Visible = false;
                dgv.Columns[indexPrestationOrdre].Visible = false;
                dgv.Columns[indexIDPoste].Visible = false;

                // Sums the numeric HTVA values before formatting turns them into display strings.
                // A dot is turned into a comma for parsing under a comma-decimal culture.
                for (int i = 0; i < dgv.Rows.Count; i++)
                {
                    // Empty HTVA cells are skipped rather than parsed.
                    if (dgv.Rows[i].Cells[colHTVAIndex].Value.ToString() != "")
                        returnHTVATotalMontant += decimal.Parse(dgv.Rows[i].Cells[colHTVAIndex].Value.ToString().Replace('.', ','));
                    int indexMod = colHTVAIndex;
                    // The HTVA and price cells are replaced by their formatted text, so any later
                    // read of these cells gets display text.
                    dgv.Rows[i].Cells[indexMod].Value = FormatMgr.FnFormatNumber(dgv.Rows[i].Cells[indexMod]);

                    indexMod = indexPrixVente;
                    dgv.Rows[i].Cells[indexMod].Value = FormatMgr.FnFormatNumber(dgv.Rows[i].Cells[indexMod]);
                }

            }

            return returnHTVATotalMontant;
        }

        /// <summary>
        /// Builds the controls for every poste and option of the devis in stored order
        /// (PosteOptionOrdre). Each entry takes three rows of the 4-column table: label (span 3)
        /// and remove button; the prestation grid (span 4); then the total (span 2), the
        /// modify-description button and the add-prestation button.
        /// </summary>
        private void FnLoadPostesOptions()
        {
            // LOAD POSTES
            string requeteSQLPosteOption = SQLQuery.FnExecSelectQuery("SELECT ID as IdPosteOption, Libelle, 'POSTE' as typePO, PosteOptionOrdre as poo FROM `DEVIS_POSTE` WHERE DEVIS_POSTE.IDDevis = '" + DBIDDevis + "'   UNION SELECT ID as IdPosteOption, Libelle, 'OPTION' as typePO , PosteOptionOrdre as poo FROM `DEVIS_OPTION` WHERE DEVIS_OPTION.IDDevis = '" + DBIDDevis + "'   ORDER BY poo;"); // select the postes and options of the devis
            string valueForLabelPosteOption = requeteSQLPosteOption, strSearch = ";";
            // Counting ";" gives the number of postes plus options.
            int osglPosteOption = (valueForLabelPosteOption.Length - valueForLabelPosteOption.Replace(strSearch, "").Length) / strSearch.Length;


            // FILL POSTES
            for (int i = 0; i < osglPosteOption; i++)
            {
                // Fields: 0 id, 1 label, 2 "POSTE" or "OPTION". The id is given to each control as
                // its ID, and the click handlers read it back.
                int gID = int.Parse(requeteSQLPosteOption.Split(';')[i].Split('|')[0]);
                string gLibelle = requeteSQLPosteOption.Split(';')[i].Split('|')[1];
                string gTypePO = requeteSQLPosteOption.Split(';')[i].Split('|')[2];


                // New FIelds of poste
                TBPoste[i] = new myTextBox(gID,"",gLibelle);
                // The remove button's caption and handler depend on the type, so it deletes from
                // DEVIS_POSTE or DEVIS_OPTION.
                if (gTypePO == "POSTE")
                {
                    BTRemovePoste[i] = new myButton(gID, "", "SUPPRIMER POSTE");
                }
                else
                {
                    BTRemovePoste[i] = new myButton(gID, "", "SUPPRIMER OPTION");
                }

                TBPoste[i].BackColor = Color.LightBlue;
                if (gTypePO == "POSTE")
                {
                    TBPoste[i].Leave += new System.EventHandler(TBPoste_Leave);
                }
                else
                {
                    TBPoste[i].Leave += new System.EventHandler(TBOption_Leave);
                }
                // The add order decides the position, because the table fills its cells left to
                // right. The label spans three columns, leaving the fourth for the remove button.
                TLPDevisPostesOptions.Controls.Add(TBPoste[i]);
                // Changing the span or the add order below shifts every later control into a
                // different cell.
                TLPDevisPostesOptions.SetColumnSpan(TBPoste[i], 3);

                TLPDevisPostesOptions.Controls.Add(BTRemovePoste[i]);
                if (gTypePO == "POSTE")
                {
                    BTRemovePoste[i].Click += new System.EventHandler(this.BTRemovePoste_Click);
                }
                else
                {
                    BTRemovePoste[i].Click += new System.EventHandler(this.BTRemoveOption_Click);
                }

                // dgv
                DGVPoste[i] = new DataGridView();

                // all otherv setting for new DGVs
                if (gTypePO == "POSTE")
                {
                    // DGVPrestation_CellClick relies on these two exact names to choose between
                    // the poste and option prestation tables.
                    DGVPoste[i].Name = "DGVPoste_Mat"; // HTVA tout les dgv poste identique.
                }
                else
                {
                    DGVPoste[i].Name = "DGVOption";
                }

                TLPDevisPostesOptions.Controls.Add(DGVPoste[i]);
                // Every grid shares one click handler, which reads the shared column-position
                // fields.
                DGVPoste[i].CellClick += new DataGridViewCellEventHandler(this.DGVPrestation_CellClick);
                setDesignDGV(DGVPoste[i]);

                // Fills the grid and returns its HTVA sum before any devis-level reduction.
                decimal totalHTVA = FnReFillDGVforPosteOption(gID.ToString(), gTypePO, DGVPoste[i]);

                if (gTypePO == "POSTE")
                {
                    // The total is shown unformatted, as the raw decimal sum.
                    TBMontantTotalHTVAPoste[i] = new myTextBox(gID, "", "MONTANT TOTAL POSTE HTVA:       " + totalHTVA + " €");
                }else
                {
                    TBMontantTotalHTVAPoste[i] = new myTextBox(gID, "", "MONTANT TOTAL OPTION HTVA:       " + totalHTVA + " €");
                }
                TBMontantTotalHTVAPoste[i].ReadOnly = true;

                BTAddPrestPoste[i] = new myButton(gID, "", "AJOUTER PRESTATION");
                if (gTypePO == "POSTE")
                {
                    BTAddPrestPoste[i].Click += new System.EventHandler(this.BTAddPrestPoste_Click);
                }
                else
                {
                    BTAddPrestPoste[i].Click += new System.EventHandler(this.BTAddPrestOption_Click);
                }

                BTModifPosteDescription[i] = new myButton(gID, "", "MODIFIER DESCRIPTION");
                if (gTypePO == "POSTE")
                {
                    BTModifPosteDescription[i].Click += new System.EventHandler(this.BTModifPosteDescription_Click);
                }
                else
                {
                    BTModifPosteDescription[i].Click += new System.EventHandler(this.BTModifOptionDescription_Click);
                }

                // Spans are set before adding, so the total takes two cells and the two buttons
                // fill the rest of its row.
                TLPDevisPostesOptions.SetColumnSpan(TBMontantTotalHTVAPoste[i], 2);
                TLPDevisPostesOptions.SetColumnSpan(DGVPoste[i], 4);

                // Added after the grid, which spans all four columns, so these three start a new
                // row.
                TLPDevisPostesOptions.Controls.Add(TBMontantTotalHTVAPoste[i]);
                TLPDevisPostesOptions.Controls.Add(BTModifPosteDescription[i]);
                TLPDevisPostesOptions.Controls.Add(BTAddPrestPoste[i]);
            }
        }
    }
}
