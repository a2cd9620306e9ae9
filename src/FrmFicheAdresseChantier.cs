/*
 * Edits one row of the ADRESSE_CHANTIER table in a form built at run time. The constructor reads
 * the table's column names and creates a label plus a text box per column, or a NON/OUI combo box
 * for the attestation column. On first activation refreshView fills the fields from the row whose
 * ID was passed in, or blanks them when that ID is "CLEAR". Saving inserts a row when the ID is
 * empty and updates it otherwise; Delete marks the row inactive, and Print turns the visible
 * label/value pairs into text for FrmListing. The index fields tie each column position to a
 * control, so they must follow the table's column order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
namespace ValvoTo
{
    public partial class FrmFicheAdresseChantier : Form
    {
        /// <summary>
        /// Sizes the three control arrays, so the table must have no more columns than this.
        /// </summary>
        static int MaxTxtBox = 99; // A ADAPTER EN FONCTION DU NOMBRE DE TEXTBOX
        /// <summary>
        /// Each index is a column position in the table; the same number picks the control in
        /// TBData, LBLData or CBData and the value in a '|'-split row.
        /// </summary>
        static int indexID = 0;
        static int indexIDClient = 1;
        static int indexAdrFactRue = 2;
        static int indexAdrFactNo = 3;
        static int indexAdrFactCP = 4;
        static int indexAdrFactLoc = 5;
        static int indexActive = 6;
        static int indexAttestRecu = 7;
        static int indexAdrPays = 8;
                       

        /// <summary>
        /// Empty means a new row to insert; "CLEAR" makes refreshView blank the form and reset this
        /// to empty; any other value is the ID that is loaded and updated.
        /// </summary>
        string DBIDAddrChantier = "";
        string DBIDClient = "";
        /// <summary>
        /// Only one of TBData or CBData is filled at each position, so TBData[indexAttestRecu]
        /// stays null and CBData is null everywhere else.
        /// </summary>
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];
        myComboBox[] CBData = new myComboBox[MaxTxtBox];

        public FrmFicheAdresseChantier(string DBIDAddrChantier,string DBIDClient)
        {
            InitializeComponent();
            
            this.DBIDAddrChantier = DBIDAddrChantier;
            this.DBIDClient = DBIDClient;
            //Recupere la liste des colonnes dans la BD
            String COLUMN_NAME = "ADRESSE_CHANTIER"; // A ADAPTER EN FONCTION DU NAME queque form
            // The column names come back as one string split by '|'.
            String stringCOLUMN_NAME = SQLQuery.FnExecSelectQueryHeader("SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + COLUMN_NAME + "';");
            // Each '|' counts as one column, so a result holding nine '|' yields nine label/field
            // pairs.
            int stringCOLUMN_NBRE_NAME = (stringCOLUMN_NAME.Length - stringCOLUMN_NAME.Replace("|", "").Length) / "|".Length;
            for (int i = 0; i < stringCOLUMN_NBRE_NAME; i++)
            {
                LBLData[i] = new myLabel();
                // Text
                LBLData[i].Text = TranslateColumnText.getTextForDBColumnName((stringCOLUMN_NAME.Split('|'))[i]);
                // The label is added before its field so that each pair shares one row of the
                // two-column TLPData.
                TLPData.Controls.Add(LBLData[i]);

                // Item 0 is "NON" and item 1 is "OUI", so the selected index is what gets stored
                // and read back as 0 or 1.
                if (i == indexAttestRecu)
                {
                    CBData[i] = new myComboBox(i);
                    TLPData.Controls.Add(CBData[i]);
                    CBData[i].Items.Add("NON");
                    CBData[i].Items.Add("OUI");
                    CBData[i].Text = "NON";

                }
                else
                {
                    TBData[i] = new myTextBox(i);
                    TBData[i].Leave += new EventHandler(TBData_Leave);
               
                    TLPData.Controls.Add(TBData[i]);
                }
                

            }

            // on cache les cases de l'ID
            LBLData[indexID].Visible = TBData[indexID].Visible = false;
            // ID, client ID and Active stay hidden; they still receive loaded values, and the
            // listing skips them because they are invisible.
            LBLData[indexIDClient].Visible = TBData[indexIDClient].Visible = false;
            LBLData[indexActive].Visible = TBData[indexActive].Visible = false;         
            
            // The form loads from the database when it is first activated.
            Activated += new EventHandler(FrmFicheAdresseChantier_Activated);
        }
        /// <summary>
        /// Doubles backslashes and single quotes so that a value stays inside the quoted SQL
        /// literal it is pasted into; null passes through unchanged.
        /// </summary>
        private static string FnEscapeSql(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        private void TBData_Leave(object sender, EventArgs e)
        {
        }
        private void FrmFicheAdresseChantier_Activated(object sender, EventArgs e)
        {
            // The handler removes itself, so the row is loaded only on the first activation;
            // switching back to the form later does not overwrite edits.
            Activated -= new EventHandler(FrmFicheAdresseChantier_Activated);
            refreshView();
        }
        private void refreshView()
        {
            // Only a real ID loads data; an empty ID leaves the fields as they are.
            if (DBIDAddrChantier != "" && DBIDAddrChantier != "CLEAR")
            {
                String mysqlquery = SQLQuery.FnExecSelectQuery("SELECT * FROM ADRESSE_CHANTIER WHERE ID='" + FnEscapeSql(DBIDAddrChantier) + "';");

                // The row uses the same '|' layout as the header, so the column count drives which
                // control receives each value.
                int mysqlnbcolumns = (mysqlquery.Length - mysqlquery.Replace("|", "").Length) / "|".Length;

                for (int i = 0; i < mysqlnbcolumns; i++)
                {
                    if (i == indexAttestRecu)
                    {
                        // int.Parse throws on a value that is not a number; the stored 0 or 1
                        // selects NON or OUI.
                        CBData[i].SelectedIndex = int.Parse(mysqlquery.Split('|')[i]);
                    }
                    else
                    {
                        TBData[i].Text = mysqlquery.Split('|')[i];
                    }
                    
                }
            }
            else if(DBIDAddrChantier == "CLEAR")
            {
                // Resetting to empty makes the next save insert a new row.
                DBIDAddrChantier = "";
                foreach (Control ctrl in TLPData.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        TextBox CurTB = (TextBox)ctrl;
                        CurTB.Text = null; // clear each texbox
                        continue;
                    }
                    if (ctrl is myTextBox)
                    {
                        myTextBox CurTB = (myTextBox)ctrl;
                        CurTB.Text = null; // clear each texbox
                        continue;
                    }
                    if (ctrl is ComboBox)
                    {
                        ComboBox CurTB = (ComboBox)ctrl;
                        // Any ComboBox goes back to its first item.
                        if (CurTB.Items.Count > 0) CurTB.SelectedIndex = 0;
                        continue;
                    }

                    if (ctrl is CheckBox)
                    {
                        CheckBox CurTB = (CheckBox)ctrl;
                        CurTB.Checked = false;
                    }
                    if (ctrl is ListBox)
                    {
                        ListBox CurTB = (ListBox)ctrl;
                        CurTB.ClearSelected();
                    }
                  
                }

            }
            
        }
        private void FrmFicheAdresseChantier_Load(object sender, EventArgs e)
        {
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            // SI BESOIN ON FAIT UN FONCTION PAR BOUTTON
            bool nouveauclient = true;
            foreach (Control ctrl in TLPData.Controls)
            {
                // The exact type name must match, so only myTextBox fields count as typed data.
                if (ctrl.GetType().Name == "myTextBox")
                {
                    if (ctrl.Text != "")
                    {
                        nouveauclient = false;
                    }
                }
            }
            if (!nouveauclient)
            {
                // The form stays open when the save fails, so the entered data is not lost.
                if (FnSaveAdresseChantier())
                {
                    Close();
                }
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Returns true once the insert or update reports success, after telling the user the
        /// outcome in a message box.
        /// </summary>
        private bool FnSaveAdresseChantier()
        {
            // '|' separates the values read back by refreshView, so it becomes a space in each field.
            foreach (myTextBox tb in TBData.Where(tb => tb != null))
            {
                tb.Text = tb.Text.Replace('|', ' ');
            }
           

            // With no ID the row is inserted; the database fills ID, and Active is set to 1.
            if (DBIDAddrChantier == "")
            {


                // The client comes from the constructor argument here, whereas the update reads it
                // from the hidden client field.
                string Insert_req = "INSERT INTO `ADRESSE_CHANTIER` (`ID`, `IDClient`, `AdrChantRue`, `AdrChantNo`, `AdrChantCP`, `AdrChantLocalite` , `Active`, `Attest6pcRecue`, `AdrChantPays` ) VALUES (NULL, '" + FnEscapeSql(DBIDClient) + "','" + FnEscapeSql(TBData[indexAdrFactRue].Text) + "','" + FnEscapeSql(TBData[indexAdrFactNo].Text) + "','" + FnEscapeSql(TBData[indexAdrFactCP].Text) + "','" + FnEscapeSql(TBData[indexAdrFactLoc].Text) + "','1','" + CBData[indexAttestRecu].SelectedIndex + "' ,'" + FnEscapeSql(TBData[indexAdrPays].Text) + "' );";

                int ret = SQLQuery.FnExecInsertQueryREturnID(Insert_req);
                // A negative return from the insert call is treated as failure.
                if (ret >= 0)
                {
                    DBIDAddrChantier = ret.ToString();
                    // "CLEAR" makes the refreshView that follows the save blank the form, ready
                    // for another address.
                    DBIDAddrChantier = "CLEAR";
                    MessageBox.Show("Adresse chantier enregistrée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                }
                else
                {
                    MessageBox.Show("L'adresse n'a pas pu être enregistrée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                



            }
            else
            {
                // All editable columns are rewritten at once, and Active is set back to 1.
                string update_req = "UPDATE `ADRESSE_CHANTIER` SET " +
                    "`IDClient` = '" + FnEscapeSql(TBData[indexIDClient].Text) + "'," +
                    "`AdrChantRue` = '" + FnEscapeSql(TBData[indexAdrFactRue].Text) + "'," +
                    "`AdrChantNo` = '" + FnEscapeSql(TBData[indexAdrFactNo].Text) + "'," +
                    "`AdrChantCP` = '" + FnEscapeSql(TBData[indexAdrFactCP].Text) + "'," +
                    "`AdrChantLocalite` = '" + FnEscapeSql(TBData[indexAdrFactLoc].Text) + "' " +
                    ", " +
                    " `Active`='1', `Attest6pcRecue`='"+CBData[indexAttestRecu].SelectedIndex+"', AdrChantPays='"+ FnEscapeSql(TBData[indexAdrPays].Text) +"'"+
                   " WHERE `ADRESSE_CHANTIER`.`ID` = '" +
                    FnEscapeSql(DBIDAddrChantier)+ "' ;";
                bool ret = SQLQuery.FnExecUpdateQuery(update_req);
                if (ret)
                {
                    MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                }
                else
                {
                    MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
              
            }

           

        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            // The street is the only field checked before saving; other fields may be blank.
            if (TBData[indexAdrFactRue].Text.Trim() != "")
            {
                FnSaveAdresseChantier();
                // After an update this reloads the saved row; after a successful insert it blanks
                // the form; after a failed insert the ID is still empty, so the typed values stay.
                refreshView();
            }
            else
            {
                MessageBox.Show("Les modifications n'ont pas pu être enregistrées, veuillez entrer une rue", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
           
           
        }

        /// <summary>
        /// Nothing happens for a row that has not been saved yet.
        /// </summary>
        private void TSBDelete_Click(object sender, EventArgs e)
        {
            // SI BESOIN ON FAIT UN FONCTION PAR BOUTTON
            if (DBIDAddrChantier == "")
            { return; }

            DialogResult dialogResult = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                // The row is not removed; Active is set to 0 instead.
                bool ret = SQLQuery.FnExecUpdateQuery("UPDATE `ADRESSE_CHANTIER` SET `Active` = '0' WHERE `ADRESSE_CHANTIER`.`ID`='" + FnEscapeSql(DBIDAddrChantier) + "';");
                if(ret) { MessageBox.Show("Adresse supprimée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                else { MessageBox.Show("L'adresse n'a pas pu être supprimée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                // The form closes whether or not the update succeeded.
                Close();
               
            }
        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            // The text is built from the current field contents, so unsaved edits are printed too.
            string strTextPrint = FnGenerateListingFiche();
            FrmListing nFrm = new FrmListing(strTextPrint, false);
            nFrm.ShowDialog();
        }
        /// <summary>
        /// Walks TLPData in the order the controls were added: each label starts a line and the
        /// field after it adds " : value". For example, a label "Rue" followed by a field "Haute"
        /// gives "Rue" padded to 40 characters, then " : Haute".
        /// </summary>
        private string FnGenerateListingFiche()
        {
            string strTextPrint = string.Empty;
            string test = string.Empty;
            strTextPrint += "Fiche Client ";
            // 8 fixed dashes plus 13 from padding the 13-character title give a 21-dash underline.
            strTextPrint += "\r\n--------" + "".PadRight("Fiche Client ".Length, '-');


            foreach (Control ctrl in TLPData.Controls)
            {
                // Hidden fields (ID, client ID, Active) and the ID label are left out of the
                // printout.
                if (ctrl == LBLData[indexID] || ctrl == TBData[indexID] || ctrl.Visible == false)
                {
                    continue;
                }

                if (ctrl.GetType().Name.ToString() == "myLabel" && ctrl.Text != "")
                {
                    strTextPrint += "\r\n" + (ctrl as myLabel).Text.PadRight(40);
                    // The label text is kept so that a value equal to its own label is not printed
                    // twice.
                    test = (ctrl as myLabel).Text;

                }
                else
                {
                    if (ctrl.GetType().Name == "myCheckBox" || ctrl.GetType().Name == "CheckBox")
                    {
                        strTextPrint += "\r\n" + ctrl.Text.PadRight(25) + " : ";
                        if ((ctrl as CheckBox).Checked)
                        {
                            strTextPrint += "OUI";
                        }
                        else
                        {
                            strTextPrint += "NON";
                        }
                    }
                    else if (ctrl.GetType().Name.ToString() != "Button" && ctrl.Text != "")
                    {
                        strTextPrint += " : ";
                        // After the " : " is written, values containing "2999" or equal to "0,00"
                        // are left blank.
                        if (test != ctrl.Text && !ctrl.Text.Contains("2999") && ctrl.Text != "0,00")
                        {
                            string temp = string.Empty;
                            // The part before the first ':' is dropped and the remaining parts are
                            // joined with spaces, so "10:30" prints as "30 ".
                            if (ctrl.Text.Contains(':')) // filtre pour le format hh:mm
                            {
                                for (int i = 1; i < ctrl.Text.Split(':').Count(); i++)
                                {
                                    temp += ctrl.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                temp = ctrl.Text;
                            }

                            if (temp != test)
                            {
                                strTextPrint += temp;
                            }
                        }
                    }
                }



            }

            return strTextPrint;
        }

        /// <summary>
        /// Unlike Fermer, this closes without saving anything.
        /// </summary>
        private void TSBCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
