/*
 * Edits one rental row of the MATERIAUX table in a grid of label and editor pairs that the
 * constructor builds from the table's column list, each editor stored at its column's position.
 * Load calls refreshView, which fills the editors with SELECT * for the ID in DBIDMateriaux, or
 * empties them when that field holds "CLEAR". Saving goes through FnSave, which checks and
 * prefixes the label, then FnSaveMateriaux, which inserts with a new reference from RefMgr when
 * the ID is empty and updates the row otherwise. Purchase price and margin drive the read-only
 * sale price through FnCalculPrixVente. Delete only marks the row inactive, and print turns the
 * grid into plain text for FrmListing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo
{
    public class FrmFicheLocation : Form
    {
        #region Variables

        private const int _TYPE_MATERIAUX_BASE = -1;
        private const int _TYPE_MATERIAUX_FINI = 0;
        private const int _TYPE_MATERIAUX_COMPOSE = 1;
        private const int _TYPE_MATERIAUX_LOCATION = 2;
        private const int _TYPE_MATERIAUX_LOCATION_DB = 4;

        /// <summary>
        /// Size of the four control arrays, so the MATERIAUX table can yield at most 99 columns
        /// before an index runs past them.
        /// </summary>
        static int MaxTxtBox = 99;
        /// <summary>
        /// Positions of MATERIAUX columns, used both in the INFORMATION_SCHEMA header and in the
        /// '|'-split SELECT * row; the constructor and refreshView choose the kind of editor by
        /// these numbers, so they must match the table's column order.
        /// </summary>
        static int indexID = 0;
        static int indexReference = 1;
        static int indexLibelle = 2;
        static int indexIDTypeMateriaux = 3;
        static int indexIDTypeUnite = 4;
        static int indexPrixAchat = 5;
        static int indexPCMarge = 6;
        static int indexPrixVente = 7;
        static int indexActive = 8;

        static int indexColID = 0;
        static int indexColIDCompo = 1;
        static int indexColReference = 2;
        static int indexColLibelle = 3;
        static int indexColPCCompo = 4;
        static int indexColIDTypeUnite = 5;
        static int indexColPrixAchat = 6;
        static int indexColPrixVente = 7;

        int indexColDelete;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton TSBPrint;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton TSBClose;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private TableLayoutPanel TLPData;
        private ToolStripButton TSBSave;
        /// <summary>
        /// Shared state read by every action: "" means a record not yet inserted, "CLEAR" is set
        /// right after an insert so the next refreshView empties the form, and any other value is
        /// the row ID used in the WHERE clauses.
        /// </summary>
        private string DBIDMateriaux = "";
        /// <summary>
        /// Indexed by column position; each position gets a label plus exactly one editor, in
        /// TBData, CBData or NumData, and the slots of the other two arrays at that position stay
        /// null.
        /// </summary>
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];
        private myComboBox[] CBData = new myComboBox[MaxTxtBox];
        private myNumUpDown[] NumData = new myNumUpDown[MaxTxtBox];

        private ToolStripButton TSBDelete;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton TSBCancel;

        #endregion Variables

        #region Constructeurs

        public FrmFicheLocation(string DBIDMateriaux)
        {
            InitializeComponent();
            this.DBIDMateriaux = DBIDMateriaux;
            // Only Panel1, which holds TLPData, is shown; the second panel is collapsed and
            // hidden.
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Panel2.Hide();

            string QueryHeader = "SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + "MATERIAUX" + "';";
            // The header comes back as column names separated by '|'; the loop below runs once per
            // '|' character, so a trailing name with no '|' after it gets no control.
            string Header = SQLQuery.FnExecSelectQueryHeader(QueryHeader);

            for (int index = 0; index < (Header.Count(s => s == '|')); index++)
            {
                this.LBLData[index] = new myLabel();
                LBLData[index].Text = TranslateColumnText.getTextForDBColumnName(Header.Split('|')[index]);
                // TLPData has two columns, so adding the label and then its editor puts each label
                // to the left of its editor on a new row.
                this.TLPData.Controls.Add(LBLData[index]);

                if (index == indexIDTypeUnite)
                {
                    this.CBData[index] = new myComboBox(index);
                    this.TLPData.Controls.Add(this.CBData[index]);
                    // Each returned row ends with ';' and holds Libelle then ID separated by '|';
                    // the loop counts ';' to get the number of rows.
                    string ListOfTypeUnite = SQLQuery.FnExecSelectQuery("SELECT TYPE_UNITE_MATERIAUX.Libelle, TYPE_UNITE_MATERIAUX.ID as idTUM  FROM `TYPE_UNITE_MATERIAUX` WHERE TYPE_UNITE_MATERIAUX.Libelle=''  ORDER BY Libelle ;");
                    for (int i = 0; i < (ListOfTypeUnite.Count(s => s == ';')); i++)
                    {
                        // The display text and the ID go into a myCBItem; refreshView and
                        // FnSaveMateriaux later read getID from the selected item to match or
                        // write IDTypeUnite.
                        this.CBData[indexIDTypeUnite].Items.Add(new myCBItem(ListOfTypeUnite.Split(';')[i].Split('|')[0], ListOfTypeUnite.Split(';')[i].Split('|')[1]));
                    }
                    this.CBData[indexIDTypeUnite].SelectedIndex = 0;
                }
                else if (index == indexIDTypeMateriaux)
                {
                    this.CBData[index] = new myComboBox(index);
                    this.TLPData.Controls.Add(this.CBData[index]);
                    // Only type rows whose Type is 'Location' are loaded, so the first item is the
                    // rental type that this form always saves.
                    string ListOfTypeMateriaux = SQLQuery.FnExecSelectQuery("SELECT TYPE_MATERIAUX.Type, TYPE_MATERIAUX.ID FROM `TYPE_MATERIAUX` WHERE TYPE_MATERIAUX.Type = 'Location'  ;");
                    for (int i = 0; i < (ListOfTypeMateriaux.Count(s => s == ';')); i++)
                    {
                        this.CBData[indexIDTypeMateriaux].Items.Add(new myCBItem(ListOfTypeMateriaux.Split(';')[i].Split('|')[0], ListOfTypeMateriaux.Split(';')[i].Split('|')[1]));
                    }
                    this.CBData[index].SelectedIndex = 0;
                    // Disabled so the user cannot change the material type away from the one
                    // loaded above.
                    this.CBData[index].Enabled = false;
                }
                else if (index == indexPrixAchat || index == indexPCMarge)
                {
                    this.NumData[index] = new myNumUpDown();
                    this.NumData[index].Minimum = 0;
                    this.NumData[index].Maximum = 99999;
                    // Both purchase price and margin trigger a recalculation of the sale price
                    // text box whenever either value changes.
                    this.NumData[index].ValueChanged += new EventHandler(FrmFicheLocation_TextPrixAchatOrPCMarge_ValueChanged);
                    TLPData.Controls.Add(this.NumData[index]);
                }
                else
                {
                    this.TBData[index] = new myTextBox(index);
                    // Text is cleaned on leaving the box, before FnSave builds SQL from it.
                    this.TBData[index].Leave += new EventHandler(this.TBData_Leave);

                    if (index == indexPrixAchat || index == indexPCMarge)
                    {
                        this.NumData[index].ValueChanged += new EventHandler(FrmFicheLocation_TextPrixAchatOrPCMarge_ValueChanged);
                    }
                    if (index == indexPrixVente || index == indexReference)//la référence est calculé par l'application.
                    {
                        // The sale price is derived from purchase price and margin, so it is not
                        // typed by hand.
                        this.TBData[index].ReadOnly = true;
                    }

                    this.TLPData.Controls.Add(this.TBData[index]);
                }
            }

            // The ID column and the Active column are hidden; this assumes both positions went
            // through the text-box branch above.
            this.LBLData[0].Visible = this.TBData[0].Visible = false;
            this.TBData[indexActive].Visible = this.LBLData[indexActive].Visible = false;
        }

        #endregion Constructeurs

        #region Méthodes

        /// <summary>
        /// Writes FnCalculPrixVente's decimal as text, e.g. 200 and 15 give 230, which
        /// FnSaveMateriaux later sends with ',' turned into '.'.
        /// </summary>
        private void FrmFicheLocation_TextPrixAchatOrPCMarge_ValueChanged(object sender, EventArgs e)
        {
            this.TBData[indexPrixVente].Text = FnCalculPrixVente().ToString();
        }

        private void FrmFicheLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// RemoveWrongChar strips characters from the text as focus leaves, so the string
        /// concatenated into the INSERT or UPDATE is the cleaned one.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        /// <summary>
        /// Loads the current row into the editors, or, after an insert has set "CLEAR", resets the
        /// form for a new entry; with "" it leaves the editors as they are.
        /// </summary>
        private void refreshView()
        {
            if ((DBIDMateriaux != "") && (DBIDMateriaux != "CLEAR"))
	        {
                        string QueryFields = "SELECT * FROM MATERIAUX WHERE ID='" + DBIDMateriaux + "' ;";
                        string Fields = SQLQuery.FnExecSelectQuery(QueryFields);
                        // Walks the row fields by position, choosing the same editor kind the
                        // constructor chose for that index.
                        for (int index2 = 0; index2 < Fields.Count(s => s == '|'); index2++)
                        {
                            if (index2 == indexIDTypeUnite)
                            {
                                try
                                {
                                    string idTUniteAff = Fields.Split('|')[index2];
                                    int j = 0;
                                    // Every item is checked without stopping, so if several share
                                    // the stored ID the last one wins; with no match the selection
                                    // stays where it was.
                                    foreach (myCBItem title in CBData[indexIDTypeUnite].Items)
                                    {
                                        if (title.getID() == idTUniteAff)
                                        {
                                            CBData[indexIDTypeUnite].SelectedIndex = j;
                                        }
                                        j++;
                                    }
                                }
                                catch (Exception)
                                {
                                    // Any failure while reading the field or matching falls back
                                    // to the first item.
                                    this.CBData[indexIDTypeUnite].SelectedIndex = 0;
                                }
                            }
                            else if (index2 == indexIDTypeMateriaux)
                            {
                                try
                                {
                                    string idTMateriauxAff = Fields.Split('|')[index2];
                                    int j = 0;
                                    foreach (myCBItem title in CBData[indexIDTypeMateriaux].Items)
                                    {
                                        if (title.getID() == idTMateriauxAff)
                                        {
                                            CBData[indexIDTypeMateriaux].SelectedIndex = j;
                                        }
                                        j++;
                                    }
                                }
                                catch (Exception)
                                {
                                    this.CBData[indexIDTypeMateriaux].SelectedIndex = 0;
                                }
                            }
                            else if (index2 == indexPrixAchat || index2 == indexPCMarge)
                            {
                                try
                                {
                                    // Setting these values fires ValueChanged, which recomputes
                                    // the sale price; position 7 comes after 5 and 6, so the
                                    // stored sale price then overwrites that computed text.
                                    NumData[index2].setValue(Fields.Split('|')[index2]);
                                }
                                catch (Exception)
                                {
                                    NumData[index2].Value = 0;
                                }
                            }
                            else
                            {
                                // Other columns, including the hidden ID and Active positions, are
                                // shown as raw text.
                                this.TBData[index2].Text = Fields.Split('|')[index2];
                            }
                        }

                        // The stored price uses '.' as decimal separator, shown here with ',' as
                        // on screen; FnSaveMateriaux turns it back before writing.
                        this.TBData[indexPrixVente].Text = this.TBData[indexPrixVente].Text.Replace('.', ',');
                    }
                    else
                    {
                        if (DBIDMateriaux == "CLEAR")
                        {
                            DBIDMateriaux = "";
                            // Text boxes are emptied, combo boxes go back to their first item when
                            // they have one, and check boxes and list boxes are cleared; numeric
                            // editors are not among the types handled here.
                            foreach (Control tbox in TLPData.Controls)
                            {
                                if (tbox is TextBox)
                                {
                                    ((TextBox)tbox).Text = null;
                                }
                                if (tbox is myTextBox)
                                {
                                    ((myTextBox)tbox).Text = null;
                                }
                                if (tbox is ComboBox)
                                {
                                    if (((ComboBox)tbox).Items.Count > 0)
                                    {
                                        ((ComboBox)tbox).SelectedIndex = 0;
                                    }
                                }
                                if (tbox is CheckBox)
                                {
                                    ((CheckBox)tbox).Checked = false;
                                }
                                if (tbox is ListBox)
                                {
                                    ((ListBox)tbox).ClearSelected();
                                }
                            }
                        }
                    }
        }

        /// <summary>
        /// Same recalculation as the ValueChanged handler above.
        /// </summary>
        private void FrmFicheLocation_TextPrixAchatORPcMargeChanged(object sender, EventArgs e)
        {
            this.TBData[indexPrixVente].Text = FnCalculPrixVente().ToString();
        }

        private void FrmFicheLocation_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has created all editors, so every array slot used here
            // already exists.
            refreshView();
        }

        /// <summary>
        /// Returns true only when FnSaveMateriaux succeeds; an empty label stops the save before
        /// any SQL is built.
        /// </summary>
        private bool FnSave()
        {
            if (this.TBData[indexLibelle].Text.Trim() == "")
            {
                MessageBox.Show("Les modifications n'ont pas pu être enregistrées, veuillez entrer un libellé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if(!this.TBData[indexLibelle].Text.ToLower().Contains("location"))
            {
                // A label that lacks "location" in any case gets a prefix, e.g. "Echafaudage"
                // becomes "Location-Echafaudage", while "LOCATION grue" is left unchanged.
                this.TBData[indexLibelle].Text = "Location-" + this.TBData[indexLibelle].Text;
            }

            foreach (Control tbox in this.TLPData.Controls)
            {
                // The type name is compared exactly, so only myTextBox controls with non-empty
                // text are cleaned again here.
                if ((tbox.GetType().Name == "myTextBox") && (tbox.Text != ""))
                {
                    ((myTextBox)tbox).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)tbox).Text);
                }
            }
            return FnSaveMateriaux();
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            if (this.FnSave())
            {
                // After an insert DBIDMateriaux is "CLEAR", so this refresh empties the form;
                // after an update it reloads the saved row.
                this.refreshView();
            }
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            // The form stays open when the save fails, so the user can correct the input.
            if (this.FnSave())
            {
                this.Close();
            }
        }

        /// <summary>
        /// Inserts when DBIDMateriaux is empty and updates that row otherwise, building each
        /// statement by concatenating editor values and showing a message box for success or
        /// failure.
        /// </summary>
        private bool FnSaveMateriaux()
        {
            if (this.DBIDMateriaux == "")
            {
                     if (this.CBData[indexIDTypeMateriaux].Text == "")
                     {
                         MessageBox.Show("Le Matériau n'a pas pu être enregistré\r\nVeuillez choisir un type de matériau (base, fini, composé)", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                         return false;
                     }

                // A new reference is fetched from RefMgr just before the insert and written into
                // the read-only box, so the INSERT uses it.
                this.TBData[indexReference].Text = RefMgr.getNewNumeroMateriauxLocation();

                // Colons in the label become spaces, and the sale price switches ',' to '.'; the
                // type IDs are read from the selected combo items, so a null selection would throw
                // here.
                string Command = " INSERT INTO `MATERIAUX` (`ID`, `Reference`, `Libelle`, `IDTypeUnite`, `PrixAchat`, `PCMarge`, `IDTypeMateriaux`,  `PrixVente`) VALUES (NULL, '"
                                                             + this.TBData[indexReference].Text + "','"
                                                             + this.TBData[indexLibelle].Text.Replace(":", " ") + "','"
                                                             + ((myCBItem)this.CBData[indexIDTypeUnite].SelectedItem).getID() + "','"
                                                             + this.NumData[indexPrixAchat].FromNumUpDownToSQLFormat() + "','"
                                                             + this.NumData[indexPCMarge].FromNumUpDownToSQLFormat() + "','"
                                                             + ((myCBItem)this.CBData[indexIDTypeMateriaux].SelectedItem).getID() + "' ,'"
                                                             + (this.TBData[indexPrixVente].Text.Replace(',', '.')) + "');";

                // A result of zero or more is taken as the new row ID; a negative result means the
                // insert failed.
                int newidI = SQLQuery.FnExecInsertQueryREturnID(Command);
                if (newidI >= 0)
                {
                    this.DBIDMateriaux = newidI.ToString();

                    MessageBox.Show("Matériau enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The new ID is replaced at once by "CLEAR", so the form no longer points at
                    // the inserted row and the next refreshView starts a blank entry.
                    this.DBIDMateriaux = "CLEAR";
                    return true;
                }
                else
                {
                    MessageBox.Show("Le Matériau n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
            else
            {
                string Command = "UPDATE `MATERIAUX` SET "
                                                      + "`Reference` = '" + this.TBData[indexReference].Text + "', "
                                                      + "`Libelle` = '" + this.TBData[indexLibelle].Text.Replace(":", " ") + "', "
                                                      + "`IDTypeUnite` = '" + ((myCBItem)this.CBData[indexIDTypeUnite].SelectedItem).getID() + "', "
                                                      + "`PrixAchat` = '" + this.NumData[indexPrixAchat].FromNumUpDownToSQLFormat() + "', "
                                                      + "`PrixVente` = '" + this.TBData[indexPrixVente].Text.Replace(',', '.') + "', "
                                                      + "`PCMarge` = '" + this.NumData[indexPCMarge].FromNumUpDownToSQLFormat() + "', "
                                                      + "`IDTypeMateriaux` = '" + ((myCBItem)this.CBData[indexIDTypeMateriaux].SelectedItem).getID()
                                                      + "' WHERE `MATERIAUX`.`ID` = '" + DBIDMateriaux + "';";

                // The same conversions as the insert apply; the reference is rewritten from the
                // read-only box loaded by refreshView.
                bool Ok = SQLQuery.FnExecUpdateQuery(Command);

                if (Ok)
                {
                    MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
            // A record not yet inserted has no row to mark, so nothing happens.
            if (DBIDMateriaux == "") { return; }
            DialogResult dialogResult = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dialogResult == DialogResult.Yes)
            {
                // The row is kept and only its Active flag is set to '0'.
                bool Ok = SQLQuery.FnExecUpdateQuery("UPDATE `MATERIAUX` SET `Active` = '0' WHERE `MATERIAUX`.`ID` = '" + DBIDMateriaux + "';");
                if (Ok)
                {
                    MessageBox.Show("Matériau supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Le Matériau n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                // The form closes after a confirmed delete whether or not the update succeeded.
                this.Close();
            }
        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            string TextToPrint = FnGenerateListingFiche();
            FrmListing FFL = new FrmListing(TextToPrint, false);
            // Shown modally, so this form waits until the listing is closed.
            FFL.ShowDialog();
        }

        /// <summary>
        /// Builds a plain-text sheet by walking TLPData's controls in the order they were added,
        /// pairing each label with the editor that follows it.
        /// </summary>
        private string FnGenerateListingFiche()
        {
            string result = string.Empty;
            string libelle = string.Empty;
            result = result + "Fiche Client ";
            // Eight dashes plus one per character of "Fiche Matériaux ", which is 16, give a rule
            // of 24 dashes.
            result = result + "\r\n--------" + "".PadRight("Fiche Matériaux ".Length, '-');

            foreach (Control texbox in TLPData.Controls)
            {
                // The ID pair and any hidden control, such as the Active pair, are left out of the
                // listing.
                if (texbox != this.LBLData[0] && texbox != this.TBData[0] && texbox.Visible)
                {
                    if (texbox.GetType().Name.ToString() == "myLabel" && texbox.Text != "")
                    {
                        // Each label starts a new line, padded or cut to 40 characters, and is
                        // remembered so that an editor repeating it can be skipped.
                        result = result + "\r\n" + texbox.Text.PadRight(40).Substring(0, 40);
                        libelle = texbox.Text;
                    }
                    else if (texbox.GetType().Name == "myCheckBox" || texbox.GetType().Name == "CheckBox")
                    {
                        result = result + "\r\n" + texbox.Text.PadRight(25).Substring(0, 25) + " : ";
                        if (((CheckBox)texbox).Checked)
                        {
                            result += "OUI";
                        }
                        else
                        {
                            result += "NON";
                        }
                    }
                    else if (texbox.GetType().Name.ToString() != "Button" && texbox.Text != "")
                    {
                        // The separator is added before the checks below, so a skipped value still
                        // leaves " : " after its label.
                        result += " : ";
                        // Values equal to the label, containing "2999", or equal to "0,00" are
                        // left out of the listing.
                        if (libelle != texbox.Text && !texbox.Text.Contains("2999") && texbox.Text != "0,00")
                        {
                            string valeurAAjouter = string.Empty;
                            if (texbox.Text.Contains(':'))
                            {
                                // Only the parts after the first ':' are kept, each followed by a
                                // space, e.g. "A:B:C" becomes "B C ".
                                for (int i = 1; i < texbox.Text.Split(':').Count(); i++)
                                {
                                    valeurAAjouter = valeurAAjouter + texbox.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                valeurAAjouter = texbox.Text;
                            }

                            if (valeurAAjouter != libelle)
                            {
                                result += valeurAAjouter;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// For a new record the material is saved first, and the component dialog opens only if
        /// that save succeeds; it receives whatever DBIDMateriaux holds at that point.
        /// </summary>
        private void BTAddComponent_Click(object sender, EventArgs e)
        {
            if (DBIDMateriaux == "")
            {
                if (this.FnSaveMateriaux() == true)
                {
                    FrmFicheAddComponent FFAC = new FrmFicheAddComponent(DBIDMateriaux);
                    FFAC.ShowDialog();
                }
            }
            else
            {
                FrmFicheAddComponent FFAC = new FrmFicheAddComponent(DBIDMateriaux);
                FFAC.ShowDialog();
            }
        }

        private void BTAddFacture_Click(object sender, EventArgs e)
        {
        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTAddAdrChantier_Click(object sender, EventArgs e)
        {
            // Opens the address dialog modally, passing an empty first argument and the current
            // material ID.
            FrmFicheAdresseChantier FFAC = new FrmFicheAdresseChantier("", DBIDMateriaux);
            FFAC.ShowDialog();
        }

        /// <summary>
        /// Sale price is purchase price times one plus margin over 100, e.g. 200 with 15 gives 200
        /// × 1.15 = 230.
        /// </summary>
        private decimal FnCalculPrixVente()
        {
            decimal TempPrixVente = 0;
            try
            {
                TempPrixVente = NumData[indexPrixAchat].Value * (decimal)(1M + (NumData[indexPCMarge].Value / 100));
            }
            catch (Exception)
            {
                // Any exception, such as a numeric editor not yet created, yields 0 instead of
                // stopping the handler.
                TempPrixVente = 0;
            }
            return TempPrixVente;
        }

        #endregion

        #region Designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The dynamic editors are children of TLPData, so they are disposed along with the
            // form's controls in base.Dispose rather than through components.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFicheLocation));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.TSBPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TSBCancel = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TLPData = new System.Windows.Forms.TableLayoutPanel();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TSBPrint,
            this.toolStripSeparator3,
            this.TSBSave,
            this.toolStripSeparator1,
            this.TSBClose,
            this.toolStripSeparator2,
            this.TSBDelete,
            this.toolStripSeparator4,
            this.TSBCancel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(746, 38);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // TSBPrint
            // 
            this.TSBPrint.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBPrint.Image = ((System.Drawing.Image)(resources.GetObject("TSBPrint.Image")));
            this.TSBPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBPrint.Name = "TSBPrint";
            this.TSBPrint.Size = new System.Drawing.Size(96, 35);
            this.TSBPrint.Text = "Imprimer Fiche";
            this.TSBPrint.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBPrint.Click += new System.EventHandler(this.TSBPrint_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 38);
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
            this.TSBClose.Size = new System.Drawing.Size(132, 35);
            this.TSBClose.Text = "Enregistrer et Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 38);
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
            this.TSBDelete.ToolTipText = "Supprimer Client";
            this.TSBDelete.Click += new System.EventHandler(this.TSBDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 38);
            // 
            // TSBCancel
            // 
            this.TSBCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBCancel.Image = ((System.Drawing.Image)(resources.GetObject("TSBCancel.Image")));
            this.TSBCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBCancel.Name = "TSBCancel";
            this.TSBCancel.Size = new System.Drawing.Size(55, 35);
            this.TSBCancel.Text = "Annuler";
            this.TSBCancel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBCancel.Click += new System.EventHandler(this.TSBCancel_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.TLPData);
            this.splitContainer1.Size = new System.Drawing.Size(746, 453);
            this.splitContainer1.SplitterDistance = 331;
            this.splitContainer1.TabIndex = 5;
            // 
            // TLPData
            // 
            this.TLPData.AutoSize = true;
            this.TLPData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TLPData.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.TLPData.ColumnCount = 2;
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.TLPData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPData.Location = new System.Drawing.Point(0, 0);
            this.TLPData.Name = "TLPData";
            this.TLPData.RowCount = 1;
            this.TLPData.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.TLPData.Size = new System.Drawing.Size(744, 329);
            this.TLPData.TabIndex = 0;
            // 
            // FrmFicheLocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 491);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmFicheLocation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Fiche Location";
            this.Load += new System.EventHandler(this.FrmFicheLocation_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion
    }
}
