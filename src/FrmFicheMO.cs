/*
 * Builds an edit form for one MAINOEUVRE row. The constructor reads the table's column names and
 * adds one label plus one input per column to TLPData: a combo box for the unit type, a
 * NumericUpDown for the price and text boxes for the rest. DBIDMO sets the mode: an empty value
 * means a new record, an ID loads that active row when the form is shown, and "CLEAR" makes
 * refreshView blank the inputs. FnSaveMO inserts or updates from the controls, and the toolbar
 * handlers clean the text before calling it, soft-delete the row, or build a plain-text listing
 * for printing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmFicheMO : Form
    {

        /// <summary>
        /// Capacity of the control arrays, which are indexed by column position, so at most 99
        /// columns fit.
        /// </summary>
        private static int MaxTxtBox = 99;

        // Ordre des Données 
        static int indexID = 0;
        /// <summary>
        /// Column positions in MAINOEUVRE, in the order returned by both the schema query and
        /// SELECT *. They decide which kind of control each column gets and which array slot holds
        /// it, so they must follow the table's column order.
        /// </summary>
        static int indexReference = 1;
        static int indexLibelle = 2;
        static int indexIDTypeUnite = 3;
        static int indexPrixUnitaire = 4;
        static int indexActive = 5;

        /// <summary>
        /// Record ID as text: "" for a new record, a numeric ID for a saved one, or "CLEAR" as a
        /// one-time request for refreshView to empty the form.
        /// </summary>
        private string DBIDMO = "";

        /// <summary>
        /// Parallel arrays indexed by column position. Each position fills at most one input slot,
        /// and the price uses NumPrix, so TBData stays null at indexIDTypeUnite and
        /// indexPrixUnitaire.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];
        myComboBox[] CBData = new myComboBox[MaxTxtBox];

        public FrmFicheMO(string DBIDMO)
        {
            // Must run first so that TLPData exists before the generated controls are added to it.
            InitializeComponent();
            this.DBIDMO = DBIDMO;

            string Table = "MAINOEUVRE";
            // The result is treated as column names, each followed by '|'.
            string Clients = SQLQuery.FnExecSelectQueryHeader("SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + Table + "';");

            // Field count is the number of '|' characters, found as the length lost when they are
            // removed; for example "ID|Reference|Libelle|" gives 3.
            int nbchamp = (Clients.Length - Clients.Replace("|", "").Length) / "|".Length;
                                                
            for (int i = 0; i < nbchamp; i++)
            {
                LBLData[i] = new myLabel();
                LBLData[i].Text = TranslateColumnText.getTextForDBColumnName(Clients.Split('|')[i]);
                // The label and then its input are added in turn, so the two-column grid pairs
                // each name with its value, and the print listing relies on this
                // label-before-value order.
                TLPData.Controls.Add(LBLData[i]);

                // Creation ComboBox TYPE_UNITE_MAINOEUVRE
                if (i == indexIDTypeUnite)
                {
                    // Creation d'une ComboBox
                    CBData[i] = new myComboBox(i);
                    TLPData.Controls.Add(CBData[i]);

                    // Each unit-type record is split into "Libelle|ID" and records are split on
                    // ';'.
                    string TypesUnite = SQLQuery.FnExecSelectQuery("SELECT TYPE_UNITE_MAINOEUVRE.Libelle , TYPE_UNITE_MAINOEUVRE.ID FROM `TYPE_UNITE_MAINOEUVRE`  ;");

                    // Counted the same way as the columns, so any text after the last ';' is not
                    // added as an item.
                    int nbtypes = (TypesUnite.Length - TypesUnite.Replace(";", "").Length) / ";".Length;

                    for (int k = 0; k < nbtypes; k++)
                    {
                        // Part 0 is the displayed text and part 1 is the ID; refreshView and
                        // FnSaveMO match items through getID().
                        CBData[indexIDTypeUnite].Items.Add(new myCBItem(TypesUnite.Split(';')[k].Split('|')[0], TypesUnite.Split(';')[k].Split('|')[1]));
                    }
                }
                else if (i == indexPrixUnitaire)
                {
                    // Creation d'un Numeric
                    NumPrix = new NumericUpDown();
                    // The range is plus or minus 99999 with two decimals; assigning a loaded price
                    // outside this range makes NumericUpDown throw ArgumentOutOfRangeException.
                    NumPrix.Maximum = 99999;
                    NumPrix.Minimum = -99999;
                    NumPrix.DecimalPlaces = 2;
                    TLPData.Controls.Add(NumPrix);
                }                
                else
                {
                    // Creation d'une TextBox
                    TBData[i] = new myTextBox(i);
                    // Each text box is passed through RemoveWrongChar when focus leaves it.
                    TBData[i].Leave += TBData_Leave;
                    TLPData.Controls.Add(TBData[i]);
                }                
            }

            // Runs only when column 0 produced both a label and a text box, that is, when the
            // schema query returned at least one field.
            if(LBLData[0] != null && TBData[0] != null)
            {
                // IGNORE 1ere Colonne !
                LBLData[0].Visible = TBData[0].Visible = false;
                
                // Optimiser l'interface de saisie
                TBData[indexReference].ReadOnly = true;

                // Lors de l'ajout on cache le moyen de modifier l'Active 
                // car il sera à 1 par défaut
                TBData[indexActive].Visible = LBLData[indexActive].Visible = false;

            }

            // Actualisation à l'ouverture du formulaire
            this.Shown += FrmFicheMO_Shown;
        }

        /// <summary>
        /// Loading waits until the form is first shown, after the constructor has built every
        /// control that refreshView writes to.
        /// </summary>
        private void FrmFicheMO_Shown(object sender, EventArgs e)
        {
            refreshView();
        }

        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        /// <summary>
        /// With an ID, copies each '|'-separated value of the row to the control at its position.
        /// With "CLEAR", empties the inputs and resets DBIDMO to "" so that the next save inserts.
        /// </summary>
        private void refreshView()
        {
            #region remplissageWithData
            // Si on a renseigné un ID , on va chercher dans la DB les infos associées sinon CLEAR Form

            if (DBIDMO != "" && DBIDMO != "CLEAR")
            {
                // Only active rows match; if the result contains no '|', nbchamp is 0 and no
                // control changes.
                string MainOeuvre = SQLQuery.FnExecSelectQuery("SELECT * FROM MAINOEUVRE WHERE ID='" + DBIDMO + "' AND MAINOEUVRE.Active='1' ;", 0);

                int nbchamp = (MainOeuvre.Length - MainOeuvre.Replace("|", "").Length) / "|".Length;            

                for (int i = 0; i < nbchamp; i++)
                {

                    // Combo items are scanned while DBValue tracks each item's position; if the
                    // stored ID "3" is the second item, SelectedIndex becomes 1. If no item
                    // matches, the selection stays as it was.
                    if (i == indexIDTypeUnite)
                    {
                        // Cas ComboBox Type Unité
                        try
                        {
                            string iddumo = MainOeuvre.Split('|')[i];
                            int DBValue = 0;
                            foreach (myCBItem item in CBData[indexIDTypeUnite].Items)
                            {
                                if (item.getID() == iddumo)
                                    CBData[indexIDTypeUnite].SelectedIndex = DBValue;
                                DBValue++;
                            }
                        }
                        catch (Exception )
                        {
                            // If reading the value fails, the first unit type is selected.
                            CBData[indexIDTypeUnite].SelectedIndex = 0;
                        }
                    }
                    else if (i == indexPrixUnitaire)
                        NumPrix.Value = decimal.Parse(MainOeuvre.Split('|')[i].Replace('.', ','));

                    else
                        TBData[i].Text = MainOeuvre.Split('|')[i];
                }
            }
            // Checked after the load block, which skips "CLEAR" because it requires an ID other
            // than that value.
            if (DBIDMO == "CLEAR")
            {
                DBIDMO = "";

                // Text boxes are emptied, combos go back to their first item, check boxes are
                // unchecked and list selections are cleared; NumPrix matches none of these types
                // and keeps its value.
                foreach (Control item in TLPData.Controls)
                {
                    if (item is TextBox)
                    {
                        TextBox TB = (TextBox)item;
                        TB.Text = null;
                    }
                    if (item is myTextBox)
                    {
                        myTextBox TB = (myTextBox)item;
                        TB.Text = null;
                    }
                    if (item is ComboBox)
                    {
                        ComboBox CB = (ComboBox)item;
                        if (CB.Items.Count > 0)
                            CB.SelectedIndex = 0;
                    }
                    if (item is CheckBox)
                    {
                        CheckBox CH = (CheckBox)item;
                        CH.Checked = false;
                    }
                    if (item is ListBox)
                    {
                        ListBox LB = (ListBox)item;
                        LB.ClearSelected();
                    }
                }
            }
            #endregion
        }

        private void FrmFicheMO_Load(object sender, EventArgs e)
        {

        }


        // HEADER ACTION

        private void TSBClose_Click(object sender, EventArgs e)
        {

            // Stays true only if every myTextBox is empty, and in that case the form closes
            // without saving. Text is cleaned here before any save.
            bool editcheck = true;

            // On controle qu'aucun texte n'a été rentré dans un champ
            #region controle_saisie            
            foreach (Control ctrl in TLPData.Controls)
            {
                if (ctrl.GetType().Name == "myTextBox" && ctrl.Text != "")
                {
                    ((myTextBox)ctrl).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)ctrl).Text);
                    editcheck = false;
                }
            }
            #endregion

            // Si on a renseigné au moins un champ on enregistre sinon on ferme
            if (editcheck == false)
            {
                // The form closes only after a successful save, so a failed save leaves the
                // entered data in place.
                if (FnSaveMO())
                    this.Close();
            }
            else
                this.Close();
        }

        /// <summary>
        /// Returns true on success. An empty DBIDMO inserts a new row with a reference from RefMgr,
        /// written back into the read-only text box; any other value updates that row.
        /// </summary>
        private bool FnSaveMO()
        {
            #region initialisation_Enregistrer_Fiche_format_sql            
            if (DBIDMO == "") // Nouvelle Main d'oeuvre
            {
                // A new record cannot be inserted without a unit type.
                if (CBData[indexIDTypeUnite].SelectedItem == null)
                {
                    MessageBox.Show("La Main d'oeuvre n'a pas pu être enregistrée, veuillez choisir un type d'unité", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                TBData[indexReference].Text = RefMgr.getNewNumeroMainOeuvre();               

                // ID is NULL so the database assigns it. Colons in the libellé become spaces, and
                // the price's decimal comma becomes a point, so 12,50 is sent as 12.50;
                // refreshView does the reverse.
                string sql = @" INSERT INTO `MAINOEUVRE` (`ID`, `Reference`, `Libelle`, `IDTypeUnite`, `PrixUnitaire`) VALUES (NULL, '"+ TBData[indexReference].Text + "', '" + TBData[indexLibelle].Text.Replace(":", " ") + "', '" + ((myCBItem)CBData[indexIDTypeUnite].SelectedItem).getID() + "', '" + NumPrix.Value.ToString().Replace(',', '.') + "')";

                int retID = SQLQuery.FnExecInsertQueryREturnID(sql);
                
                // A negative return means failure. On success the new ID is kept, so later saves
                // in this form take the update path.
                if (retID >= 0)
                {
                    DBIDMO = retID.ToString();
                    MessageBox.Show("Main d'oeuvre enregistrée", "Information",MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("La Main d'oeuvre n'a pas pu être enregistrée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else // MAJ
            {
                // Writes every editable column back to row DBIDMO, including the reference exactly
                // as loaded.
                string sql = "UPDATE `MAINOEUVRE` SET `Reference` = '" + TBData[indexReference].Text + "', `Libelle` = '" + TBData[indexLibelle].Text.Replace(":", " ") + "', `IDTypeUnite` = '" + ((myCBItem)CBData[indexIDTypeUnite].SelectedItem).getID() + "', `PrixUnitaire` = '" + NumPrix.Value.ToString().Replace(',', '.') + "' WHERE `MAINOEUVRE`.`ID` = '" + DBIDMO + "';";

                bool retb = SQLQuery.FnExecUpdateQuery(sql);
                

                if(retb)
                {
                    MessageBox.Show("Modifications enregistrées", "Information",MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            #endregion
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            // Trimming both ends means a libellé made only of spaces counts as empty.
            if (TBData[indexLibelle].Text.TrimEnd().TrimStart() == "")
            {
                MessageBox.Show("Les modifications n'ont pas pu être enregistrées, veuillez entrer un libellé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            #region controle_saisie            
            foreach (Control ctrl in TLPData.Controls)
            {
                if (ctrl.GetType().Name == "myTextBox" && ctrl.Text != "")
                {
                    ((myTextBox)ctrl).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)ctrl).Text);
                }
            }
            #endregion
            // The mode is captured before saving because FnSaveMO sets DBIDMO on insert. After a
            // successful insert the form is emptied for the next entry; otherwise refreshView
            // reloads the saved row or, for an unsaved record, changes nothing.
            bool nouvelle = DBIDMO == "";
            if (FnSaveMO() && nouvelle)
                DBIDMO = "CLEAR"; // On reset la fiche
            refreshView();
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
            // Only a saved record can be deleted.
            if (DBIDMO != "") // On ne peut pas supprimer une main d'oeuvre si elle n'existe pas
            {
                // Demande Confirmation
                DialogResult dlgresult = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgresult == DialogResult.Yes)
                {
                    // Soft delete: Active becomes 0, and refreshView's Active='1' filter then
                    // excludes the row.
                    bool retb = SQLQuery.FnExecUpdateQuery("UPDATE `MAINOEUVRE` SET `Active` = '0' WHERE `MAINOEUVRE`.`ID` = '" + DBIDMO + "';");
                    if (retb)
                    {
                        MessageBox.Show("Main d'oeuvre supprimée", "Information",MessageBoxButtons.OK, MessageBoxIcon.Information);                                             
                    }
                    else
                        MessageBox.Show("La Main d'oeuvre n'a pas pu être supprimée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The form closes once deletion is confirmed, whether or not the update
                    // succeeded.
                    this.Close();
                }
            }

        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string FOLDERPATH = Application.StartupPath;

            // The file name uses the current time with a 12-hour "hh" hour, followed by a fixed
            // suffix.
            string FileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";

            string Condition = "";

            bool viewblank = false;

            bool headeruse = true;

            bool statmode = true;

            // The export runs through the TransformToExcel constructor, and the instance is not
            // kept.
            TransformToExcel x = new TransformToExcel(FOLDERPATH, FileName, Condition, viewblank, headeruse, mode.Fiche_Client, statmode);
        }        

        /// <summary>
        /// Builds the listing text and shows it in a modal FrmListing.
        /// </summary>
        private void TSBPrint_Click(object sender, EventArgs e)
        {
            string data = FnGenerateListingFiche();

            FrmListing FM = new FrmListing(data, false);

            FM.ShowDialog();
        }

        /// <summary>
        /// Walks TLPData's controls in the order they were added. Each visible label starts a line
        /// padded to 40 characters, and the following input adds " : " and its value.
        /// </summary>
        private string FnGenerateListingFiche()
        {

            string strtoprint = string.Empty;
            string prevlbl = string.Empty;

            strtoprint += "Fiche Client ";
            // The underline is eight dashes plus one for each character of "Fiche Main d'oeuvre "
            // (20), so 28 dashes in all.
            strtoprint += "\r\n--------" + "".PadRight("Fiche Main d'oeuvre ".Length, '-');
            // STYLIZER

            foreach (Control ctrl in TLPData.Controls)
            {
                // The hidden ID label and text box are skipped by identity, in addition to the
                // Visible test.
                if (ctrl != LBLData[0] && ctrl != TBData[0])
                {
                    if (ctrl.Visible)
                    {
                        // Control types are compared by exact type name, so subclasses with other
                        // names do not match these branches.
                        if (ctrl.GetType().Name.ToString() == "myLabel" && ctrl.Text != "")
                        {
                            strtoprint += "\r\n" + ctrl.Text.PadRight(40);
                            prevlbl = ctrl.Text;
                        }
                        else if (ctrl.GetType().Name == "myCheckBox" || ctrl.GetType().Name == "CheckBox")
                        {
                            strtoprint += "\r\n" + ctrl.Text.PadRight(25) + " : ";
                            if (((CheckBox)ctrl).Checked == true)
                                strtoprint += "OUI";
                            else
                                strtoprint += "NON";
                        }                        
                        else if (ctrl.GetType().Name.ToString() != "Button" && ctrl.Text != "")
                        {


                            strtoprint += " : ";
                            // A value is left out if it equals the previous label, contains "2999"
                            // or reads "0,00", but " : " is still written, so that line ends after
                            // the separator.
                            if (prevlbl != ctrl.Text && !ctrl.Text.Contains("2999") && ctrl.Text != "0,00")
                            {
                                string valtoprint = string.Empty;
                                // Text containing ':' loses everything before the first colon and
                                // the remaining parts are joined with spaces, so "A:B:C" prints as
                                // "B C ".
                                if (ctrl.Text.Contains(':'))
                                {
                                    for (int i = 1; i < ctrl.Text.Split(':').Count(); i++)
                                    {
                                        valtoprint += ctrl.Text.Split(':')[i] + " ";
                                    }
                                }
                                else
                                    valtoprint = ctrl.Text;

                                if (valtoprint != prevlbl)
                                    strtoprint += valtoprint;
                            }
                        }
                    }
                }
            }

            return strtoprint;
        }

        /// <summary>
        /// An unsaved record is saved first so that the component form gets a real ID; if the save
        /// fails, the form does not open.
        /// </summary>
        private void BTAddComponent_Click(object sender, EventArgs e)
        {
            if (DBIDMO == "")
            {
                // On enregistre la fiche avant tout pour établir un numero ID
                if (FnSaveMO())
                {
                    // On appelle le form Fiche Ajout Composant
                    FrmFicheAddComponent FM = new FrmFicheAddComponent(DBIDMO);
                    FM.ShowDialog();
                }
                
            }
            else
            {
                // On appelle le form Fiche Ajout Composant
                FrmFicheAddComponent FM = new FrmFicheAddComponent(DBIDMO);
                FM.ShowDialog();
            }

        }

        private void BTAddFacture_Click(object sender, EventArgs e)
        {
        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving.
            Close();
        }        

        private void BTAddAdrChantier_Click(object sender, EventArgs e)
        {
            // On appelle le form Fiche Adresse Chantier
            FrmFicheAdresseChantier FM = new FrmFicheAdresseChantier("", DBIDMO);
            // Opens the address form with an empty first argument and this record's ID, which is
            // "" while the record is unsaved.
            FM.ShowDialog();
        }
    }
}
