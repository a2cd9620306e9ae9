/*
 * Shows and edits one row of the MATERIAUX table in a form whose labels and editors are built at
 * run time from the table's column list, each column's position choosing its kind of editor.
 * DBIDMateriaux selects the mode: empty for a new material, "CLEAR" right after an insert so
 * refreshView blanks the fields, or a record ID to load. refreshView fills the editors from the
 * row and the grid from the MATERIAUX_COMPOSANT rows whose parent is this material. The sale price
 * is recomputed from purchase price and margin, or, for a composite material, from its components.
 * Save, soft delete, printing and Excel export are driven from the toolbar.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    public partial class FrmFicheMateriaux : Form
    {
        /// <summary>
        /// Compared with the material-type combo's SelectedIndex, so they depend on the order in
        /// which the type query returns its rows; position 1 is treated as composite throughout.
        /// </summary>
        private const int _TYPE_MATERIAUX_FINI = 0;
        private const int _TYPE_MATERIAUX_COMPOSE = 1;
        /// <summary>
        /// Size of every control array; the constructor indexes them by column position, so a table
        /// with more than 99 columns would overrun them.
        /// </summary>
        private static int MaxTxtBox = 99;
        /// <summary>
        /// Column positions in MATERIAUX, used both to index the control arrays and to pick fields
        /// out of the '|'-separated row from SELECT *, so they must match the table's column order.
        /// </summary>
        private static int indexID = 0;
        private static int indexReference = 1;
        private static int indexLibelle = 2;
        private static int indexIDTypeMateriaux = 3;
        private static int indexIDTypeUnite = 4;
        private static int indexPrixAchat = 5;
        private static int indexPCMarge = 6;
        private static int indexPrixVente = 7;
        private static int indexActive = 8;

        /// <summary>
        /// Positions of the component grid's columns, matching the SELECT order of the component
        /// query in refreshView (IdMat, IdCompo, Reference, Libelle2, Pourcentage, Libelle,
        /// PrixAchat, PrixVente).
        /// </summary>
        private static int indexColID = 0;
        private static int indexColIDCompo = 1;
        private static int indexColReference = 2;
        private static int indexColLibelle = 3;
        private static int indexColPCCompo = 4;
        private static int indexColIDTypeUnite = 5;
        private static int indexColPrixAchat = 6;
        private static int indexColPrixVente = 7;

        /// <summary>
        /// Despite the "Col" prefix these index TBData and LBLData, the form's fields for columns 9
        /// to 13 of MATERIAUX, which the composite mode hides.
        /// </summary>
        private static int indexColMarque = 9;
        private static int indexColDescription = 10;
        private static int indexColCode = 11;
        private static int indexColRefFourn = 12;
        private static int indexColFourn = 13;

        /// <summary>
        /// Position of the "Supprimer" button column, found by refreshView after it adds that
        /// column.
        /// </summary>
        private int indexColDelete;
        /// <summary>
        /// Empty for a new material, "CLEAR" after an insert so the next refreshView resets the
        /// form, otherwise the ID of the loaded row.
        /// </summary>
        private string DBIDMateriaux = "";
        private string DBIDEnregistre = ""; // ID du dernier matériau inséré, quand la fiche passe à "CLEAR"
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];
        private myComboBox[] CBData = new myComboBox[MaxTxtBox];
        private myNumUpDown[] NumData = new myNumUpDown[MaxTxtBox];

        public FrmFicheMateriaux(string DBIDMateriaux)
        {
            InitializeComponent();
            this.DBIDMateriaux = DBIDMateriaux;

            // Géneration des labels et Textbox automatique en fonction des colonnes dans la table MATERIAUX
            string LabelsAndColName, LinesSeparator = "|", TableName = "MATERIAUX";

            // Column names come back joined by '|'; the count below is the number of separators,
            // so "ID|Reference|" gives 2 columns.
            LabelsAndColName = SQLQuery.FnExecSelectQueryHeader("SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + TableName + "';");
            int countLineLabelsAndColName = (LabelsAndColName.Length - LabelsAndColName.Replace(LinesSeparator, "").Length) / LinesSeparator.Length;
            for (int i = 0; i < countLineLabelsAndColName; i++)
            {
                // On récupere le nom de la colon pour le placer dans le label ET affecter une valeur à la textBox
                LBLData[i] = new myLabel();
                // Labels and editors are added in pairs in column order, which the
                // TableLayoutPanel lays out side by side and which FnGenerateListingFiche relies
                // on.
                LBLData[i].Text = TranslateColumnText.getTextForDBColumnName(LabelsAndColName.Split('|')[i]);

                TLPData.Controls.Add(LBLData[i]);

                // Only the two foreign-key columns get combo boxes, each item holding the
                // displayed text and the related ID.
                if (i == indexIDTypeUnite)
                {
                    CBData[i] = new myComboBox(i);
                    TLPData.Controls.Add(CBData[i]);

                    // Execute Query (Récupérer les colonnes dans les tables references et l'id associé)
                    string ListItems, countOflistItemsSeparator = ";";
                    // Rows are ';'-separated and fields '|'-separated, so "kg|3;m|1;" gives two
                    // items, text "kg" with ID "3" and "m" with ID "1".
                    ListItems = SQLQuery.FnExecSelectQuery("SELECT TYPE_UNITE_MATERIAUX.Libelle, TYPE_UNITE_MATERIAUX.ID as idTUM  FROM `TYPE_UNITE_MATERIAUX` ORDER BY Libelle ;", 0);
                    int countOflistItems = (ListItems.Length - ListItems.Replace(countOflistItemsSeparator, "").Length) / countOflistItemsSeparator.Length;
                    for (int j = 0; j < countOflistItems; j++)
                    {
                        CBData[indexIDTypeUnite].Items.Add(new myCBItem(ListItems.Split(';')[j].Split('|')[0], ListItems.Split(';')[j].Split('|')[1]));
                    }
                    // The unit combo starts on its first item; the material-type combo below is
                    // left unselected so saving a new material can check that a type was chosen.
                    CBData[indexIDTypeUnite].SelectedIndex = 0;
                }
                else if (i == indexIDTypeMateriaux)
                {
                    CBData[i] = new myComboBox(i);
                    TLPData.Controls.Add(CBData[i]);

                    // Execute Query (Récupérer les colonnes dans les tables references et l'id associé)
                    string ListItems, countOflistItemsSeparator = ";";
                    ListItems = SQLQuery.FnExecSelectQuery("SELECT TYPE_MATERIAUX.Type, TYPE_MATERIAUX.ID FROM `TYPE_MATERIAUX` WHERE TYPE_MATERIAUX.Type <> 'Base' AND TYPE_MATERIAUX.Type <> 'Location' AND TYPE_MATERIAUX.Type <> 'Prestation Unique' ;");
                    int countOflistItems = (ListItems.Length - ListItems.Replace(countOflistItemsSeparator, "").Length) / countOflistItemsSeparator.Length;
                    for (int j = 0; j < countOflistItems; j++)
                    {
                        CBData[indexIDTypeMateriaux].Items.Add(new myCBItem(ListItems.Split(';')[j].Split('|')[0], ListItems.Split(';')[j].Split('|')[1]));
                    }

                    // Changing the type switches between the simple and composite layouts.
                    CBData[indexIDTypeMateriaux].SelectedIndexChanged += CB_TypeMateriaux_SelectedIndexChanged;
                }
                else if (i == indexPrixAchat || i == indexPCMarge)
                {
                    // Purchase price may go down to -99999 while the margin stays at 0 or more;
                    // both stop at 99999.
                    NumData[i] = new myNumUpDown();
                    NumData[i].Minimum = 0;
                    if (i == indexPrixAchat)
                    {
                        NumData[i].Minimum = -99999;
                    }
                    NumData[i].Maximum = 99999;

                    // Both numeric fields share this handler, so editing either one recomputes the
                    // sale price.
                    NumData[i].ValueChanged += this.FrmFicheMateriaux_TextPrixAchatOrPCMarge_ValueChanged;

                    TLPData.Controls.Add(NumData[i]);
                }
                else
                {
                    TBData[i] = new myTextBox(i);
                    TBData[i].Leave += TBData_Leave;
                    if (i == indexPrixVente || i == indexReference)
                    {
                        // Reference is generated when inserting and the sale price is computed, so
                        // neither is typed in.
                        TBData[i].ReadOnly = true;
                    }
                    TLPData.Controls.Add(TBData[i]);
                }
            }
            // The ID and Active columns keep their text boxes, filled by refreshView, but are
            // hidden.
            LBLData[0].Visible = TBData[0].Visible = false;
            TBData[indexActive].Visible = LBLData[indexActive].Visible = false;

            DGVListObjComponents.CellClick += DGVListObjMateriaux_CellClick;
        }

        private void FrmFicheMateriaux_TextPrixAchatOrPCMarge_ValueChanged(object sender, EventArgs e)
        {
            // Recomputes the read-only sale price box from the current purchase price, margin and
            // component grid.
            TBData[indexPrixVente].Text = FnCalculPrixVente().ToString();
        }

        // Si compo
        private void CB_TypeMateriaux_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when refreshView or the reset loads the combo; index 1 is the composite
            // type.
            if (CBData[indexIDTypeMateriaux].SelectedIndex == 1)
            {
                TLPComponent.Visible = true;
                NumData[indexPrixAchat].ReadOnly = true;
                SCBackground.Panel2Collapsed = false;
                SCBackground.Panel2.Show();
                // The purchase price of a composite is the percentage-weighted sum of its
                // components' purchase prices, so it is locked and filled here; the value goes
                // through its string form and back to decimal.
                NumData[indexPrixAchat].Value = decimal.Parse(FnCalculPrixAchatMC().ToString());

                // Brand, description, supplier and code fields do not apply to a composite and are
                // hidden; the insert path also blanks them.
                TBData[indexColDescription].Visible = LBLData[indexColDescription].Visible = false;

                TBData[indexColMarque].Visible = LBLData[indexColMarque].Visible = false;
                TBData[indexColRefFourn].Visible = LBLData[indexColRefFourn].Visible = false;
                TBData[indexColFourn].Visible = LBLData[indexColFourn].Visible = false;

                TBData[indexColCode].Visible = LBLData[indexColCode].Visible = false;
            }
            else
            {
                TLPComponent.Visible = false;
                SCBackground.Panel2Collapsed = true;
                SCBackground.Panel2.Hide();
                NumData[indexPrixAchat].ReadOnly = false;

                TBData[indexColDescription].Visible = LBLData[indexColDescription].Visible = true;
                TBData[indexColMarque].Visible = LBLData[indexColMarque].Visible = true;
                TBData[indexColRefFourn].Visible = LBLData[indexColRefFourn].Visible = true;
                TBData[indexColFourn].Visible = LBLData[indexColFourn].Visible = true;
                TBData[indexColCode].Visible = LBLData[indexColCode].Visible = true;
            }
        }

        private void TBData_Leave(object sender, EventArgs e)
        {
            myTextBox tb = (myTextBox)sender;
            // Text is cleaned by RemoveWrongChar as soon as the user leaves a field, before it is
            // placed into SQL text.
            tb.Text = TransformToSQLCompatible.RemoveWrongChar(tb.Text);
        }

        private void refreshView()
        {
            // The component panel shows only for the composite type, whatever mode the form is in.
            if (CBData[indexIDTypeMateriaux].SelectedIndex != 1)
            {
                TLPComponent.Visible = false;
                SCBackground.Panel2Collapsed = true;
                SCBackground.Panel2.Hide();
            }
            else
            {
                TLPComponent.Visible = true;
                SCBackground.Panel2Collapsed = false;
                SCBackground.Panel2.Show();
            }

            // Only a real record ID loads data; "CLEAR" and empty take the branches below.
            if (DBIDMateriaux != "" && DBIDMateriaux != "CLEAR")
            {
                // The grid is emptied first, so selecting the type combo in the loop below
                // computes the composite purchase price from an empty grid; it is recomputed once
                // the grid is filled.
                DGVListObjComponents.DataSource = null;
                DGVListObjComponents.Columns.Clear();

                // Execute Query (Récupérer les colonnes dans les tables references et l'id associé)
                string ListOneData, countOflistItemsSeparator = "|";
                // Fields of the row come back '|'-separated in table order, the same order the
                // constructor used to create the editors.
                ListOneData = SQLQuery.FnExecSelectQuery("SELECT * FROM MATERIAUX WHERE ID='" + DBIDMateriaux + "' ;");
                int countOflistItems = (ListOneData.Length - ListOneData.Replace(countOflistItemsSeparator, "").Length) / countOflistItemsSeparator.Length;
                for (int i = 0; i < countOflistItems; i++)
                {
                    if (i == indexIDTypeUnite)
                    {
                        try
                        {
                            string fkid = ListOneData.Split('|')[i];
                            int IndexCurrentCB = 0;

                            // Every item is checked, so if several share the ID the last one wins;
                            // with no match the current selection stays.
                            foreach (myCBItem cbItem in CBData[i].Items)
                            {
                                if (cbItem.getID() == fkid)
                                {
                                    CBData[i].SelectedIndex = IndexCurrentCB;
                                }
                                IndexCurrentCB++;
                            }
                        }
                        catch (Exception)
                        {
                            // ce n'est pas bien grave, on est normalement déjà sur l'element 0
                            CBData[i].SelectedIndex = 0;
                        }
                    }
                    else if (i == indexIDTypeMateriaux)
                    {
                        try
                        {
                            string fkid = ListOneData.Split('|')[i];

                            int IndexCurrentCB = 0;

                            foreach (myCBItem cbItem in CBData[i].Items)
                            {
                                if (cbItem.getID() == fkid)
                                {
                                    CBData[i].SelectedIndex = IndexCurrentCB;
                                }
                                IndexCurrentCB++;
                            }
                        }
                        catch (Exception)
                        {
                            // ce n'est pas bien grave, on est normalement déjà sur l'element 0
                            CBData[i].SelectedIndex = 0;
                        }
                    }
                    else if (i == indexPrixAchat || i == indexPCMarge)
                    {
                        try
                        {
                            // setValue takes the stored text; if it cannot be applied the field
                            // falls back to 0.
                            NumData[i].setValue(ListOneData.Split('|')[i]);
                        }
                        catch (Exception)
                        {
                            NumData[i].Value = 0;
                        }
                    }
                    else
                    {
                        // Every other column, including the hidden ID and Active, goes into its
                        // text box as stored.
                        TBData[i].Text = ListOneData.Split('|')[i];
                    }
                }

                // A composite's purchase price is derived from its components and must not be
                // edited.
                if (CBData[indexIDTypeMateriaux].SelectedIndex == 1)
                {
                    NumData[indexPrixAchat].ReadOnly = true;
                }

                // Stored prices use a dot; the form shows a comma, and saving turns it back into a
                // dot.
                TBData[indexPrixVente].Text = TBData[indexPrixVente].Text.Replace('.', ',');

                string _Result;

                // One row per component link: the child material's data plus the link's own ID and
                // percentage, with the unit name taken from TYPE_UNITE_MATERIAUX.
                _Result = SQLQuery.FnExecSelectQueryXML("SELECT MATERIAUX.ID as IdMat,  MATERIAUX_COMPOSANT.ID as IdCompo, MATERIAUX.Reference, MATERIAUX.Libelle as Libelle2, MATERIAUX_COMPOSANT.Pourcentage, TYPE_UNITE_MATERIAUX.Libelle, MATERIAUX.PrixAchat, MATERIAUX.PrixVente  FROM MATERIAUX, MATERIAUX_COMPOSANT,TYPE_UNITE_MATERIAUX WHERE MATERIAUX.ID=MATERIAUX_COMPOSANT.IDMatFils AND MATERIAUX_COMPOSANT.IDMatParent='" + DBIDMateriaux + "' AND TYPE_UNITE_MATERIAUX.ID=MATERIAUX.IDTypeUnite ;");

                // Clean xml file for DataSet.ReadXml
                _Result = _Result.Replace("null", "");
                // The zero date string is also removed from the XML before DataSet.ReadXml parses
                // it.
                _Result = _Result.Replace("0000-00-00", "");

                XmlReader xmlReader = XmlReader.Create(new StringReader(_Result));
                DataSet ds = new DataSet();
                ds.ReadXml(xmlReader);

                // When the XML yields no table the grid stays empty and no button column is added.
                if (ds.Tables.Count > 0)
                {
                    this.DGVListObjComponents.DataSource = ds.Tables[0];

                    // The two ID columns are hidden but still read by the cell-click handler from
                    // cells 0 and 1.
                    DGVListObjComponents.Columns[0].Visible = false;
                    DGVListObjComponents.Columns[1].Visible = false;

                    // The button column is added after binding, so it lands after all data
                    // columns; with the eight selected columns it sits at position 8.
                    DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
                    DGVListObjComponents.Columns.Add(btn);
                    btn.HeaderText = "Supprimer";
                    btn.Text = "Supprimer";
                    btn.Name = "btn";
                    btn.UseColumnTextForButtonValue = true;

                    for (int j = 1; j < this.DGVListObjComponents.ColumnCount; j++)
                    {
                        if (this.DGVListObjComponents.Columns[j].HeaderText.ToLower().Contains("supprimer"))
                        {
                            indexColDelete = j;
                        }
                        else if (this.DGVListObjComponents.Columns[j].HeaderText.ToLower().Contains("pourcentage"))
                        {
                            // With the query as written, Pourcentage is found at position 4.
                            indexColPCCompo = j;
                        }
                        else if (this.DGVListObjComponents.Columns[j].HeaderText.ToLower().Contains("PrixAchat"))
                        {
                            indexColPrixAchat = j;
                        }

                        this.DGVListObjComponents.Columns[j].HeaderText = TranslateColumnText.getTextForDBColumnName(this.DGVListObjComponents.Columns[j].HeaderText);
                    }

                    for (int i = 0; i < this.DGVListObjComponents.Rows.Count; i++)
                    {
                        // Units are appended to the displayed text; both price calculations strip
                        // "€" and "%" again before parsing.
                        this.DGVListObjComponents.Rows[i].Cells[indexColPrixAchat].Value = this.DGVListObjComponents.Rows[i].Cells[indexColPrixAchat].Value + "€";
                        this.DGVListObjComponents.Rows[i].Cells[indexColPCCompo].Value = this.DGVListObjComponents.Rows[i].Cells[indexColPCCompo].Value + "%";
                    }

                    if (CBData[indexIDTypeMateriaux].SelectedIndex == 1)
                    {
                        // Recomputed here because the type combo was selected while the grid was
                        // still empty.
                        NumData[indexPrixAchat].Value = FnCalculPrixAchatMC();
                        TBData[indexPrixVente].Text = FnCalculPrixVente().ToString();
                    }
                }
            }
            else if (DBIDMateriaux == "CLEAR")
            {
                // Resetting to empty makes the next save an insert rather than an update.
                DBIDMateriaux = "";

                TLPComponent.Visible = false;
                SCBackground.Panel2Collapsed = true;
                SCBackground.Panel2.Hide();

                // Text boxes are blanked and combos go back to their first item; for the type
                // combo that is position 0, which fires the handler and hides the composite
                // layout.
                foreach (Control ctrl in this.TLPData.Controls)
                {
                    if (ctrl is TextBox)
                    {
                        TextBox txt = (TextBox)ctrl;
                        txt.Text = null;
                    }
                    if (ctrl is myTextBox)
                    {
                        myTextBox txt = (myTextBox)ctrl;
                        txt.Text = null;
                    }
                    else if (ctrl is ComboBox)
                    {
                        ComboBox cb = (ComboBox)ctrl;
                        if (cb.Items.Count > 0)
                        {
                            cb.SelectedIndex = 0;
                        }
                    }
                    else if (ctrl is CheckBox)
                    {
                        CheckBox ch = (CheckBox)ctrl;
                        ch.Checked = false;
                    }
                    else if (ctrl is ListBox)
                    {
                        ListBox ch = (ListBox)ctrl;
                        ch.ClearSelected();
                    }
                }
            }
            else
            {
                TLPComponent.Visible = false;
                SCBackground.Panel2Collapsed = true;
                SCBackground.Panel2.Hide();
            }
        }

        /// <summary>
        /// Same sale price recalculation as the NumData handler above.
        /// </summary>
        private void FrmFicheMateriaux_TextPrixAchatORPcMargeChanged(object sender, EventArgs e)
        {
            TBData[indexPrixVente].Text = FnCalculPrixVente().ToString();
        }

        private void DGVListObjMateriaux_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
            {
                // indexColDelete is set by refreshView when it adds the button column.
                if (e.ColumnIndex == indexColDelete)
                {
                    DialogResult _DialogResult;
                    _DialogResult = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (_DialogResult == DialogResult.Yes)
                    {

                        // This local holds the link ID from hidden column 1, not a material ID,
                        // and hides the field of the same name.
                        string DBIDMateriaux = this.DGVListObjComponents.Rows[e.RowIndex].Cells[1].Value.ToString();
                        Boolean _Success;
                        // Only the link between parent and component is removed; the component
                        // material itself stays.
                        _Success = SQLQuery.FnExecDeleteQuery("DELETE FROM MATERIAUX_COMPOSANT WHERE ID='" + DBIDMateriaux + "';");
                        if (_Success)
                        {
                            MessageBox.Show("Composant supprimé");
                            // Reloading the grid also recomputes a composite's purchase and sale
                            // prices.
                            refreshView();
                        }
                        else
                        {
                            MessageBox.Show("Le matériaux n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                else
                {

                    // Any other cell opens the component material itself, by the ID in hidden
                    // column 0, in a new instance of this form.
                    string IDMateriaux = this.DGVListObjComponents.Rows[e.RowIndex].Cells[0].Value.ToString();
                    FrmFicheMateriaux formFicheMateriaux = new FrmFicheMateriaux(IDMateriaux);
                    formFicheMateriaux.ShowDialog();
                    // Refreshed after the modal closes so changed component prices flow into this
                    // material's totals.
                    refreshView();
                }
            }
        }

        private void FrmFicheMateriaux_Load(object sender, EventArgs e)
        {
            // First fill of the form happens here, once the controls built in the constructor
            // exist.
            refreshView();
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Boolean _AllEmptyData = true;
            //Verif si les propriétés sont vides
            foreach (Control ctrl in this.TLPData.Controls)
            {
                // The type name must be exactly "myTextBox"; for a loaded record the hidden ID box
                // already holds text, so closing then goes through the save.
                if (ctrl.GetType().Name == "myTextBox" && ctrl.Text != "")
                {
                    ((myTextBox)ctrl).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)ctrl).Text);
                    _AllEmptyData = false;
                }
            }

            if (_AllEmptyData == false)
            {
                // The form stays open if the save fails, so the user can correct the data.
                if (FnSaveMateriaux())
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        private Boolean FnSaveMateriaux()
        {
            string SQLQueryUpdate;
            int _Success;
            if (DBIDMateriaux == "")
            {
                // The type combo has no selection until the user picks one, so its text is empty
                // for a new material.
                if (CBData[indexIDTypeMateriaux].Text == "")
                {
                    MessageBox.Show("Le Matériau n'a pas pu être enregistré\r\nVeuillez choisir un type de matériau (fini, composé)", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else
                {
                    // The reference is generated from a separate sequence for finished and
                    // composite materials.
                    if (CBData[indexIDTypeMateriaux].SelectedIndex == _TYPE_MATERIAUX_FINI)
                        TBData[indexReference].Text = RefMgr.getNewNumeroMateriauxFini();

                    else if (CBData[indexIDTypeMateriaux].SelectedIndex == _TYPE_MATERIAUX_COMPOSE)
                    {
                        TBData[indexReference].Text = RefMgr.getNewNumeroMateriauxCompo();
                        TBData[indexColDescription].Text = "";
                        TBData[indexColMarque].Text = "";
                        TBData[indexColRefFourn].Text = "";
                        TBData[indexColFourn].Text = "";
                        TBData[indexColCode].Text = "";
                    }

                    // ID is sent as NULL for the database to assign; colons in the label become
                    // spaces, as the printed listing uses ':' as a separator, and the sale price's
                    // comma is turned into a dot.
                    SQLQueryUpdate = " INSERT INTO `MATERIAUX` (`ID`, `Reference`, `Libelle`, `IDTypeUnite`, `PrixAchat`, `PCMarge`, `IDTypeMateriaux`,  `PrixVente`, `Marque`, `Description`, `Code`, `ReferenceFournisseur`, `Fournisseur`) VALUES (NULL, '" + TBData[indexReference].Text + "','" + TBData[indexLibelle].Text.Replace(":", " ") + "','" + ((myCBItem)CBData[indexIDTypeUnite].SelectedItem).getID() + "','" + NumData[indexPrixAchat].FromNumUpDownToSQLFormat() + "','" + NumData[indexPCMarge].FromNumUpDownToSQLFormat() + "','" + ((myCBItem)CBData[indexIDTypeMateriaux].SelectedItem).getID() + "' ,'" + TBData[indexPrixVente].Text.Replace(',', '.') + "'   ,'" + TBData[indexColMarque].Text + "'   ,'" + TBData[indexColDescription].Text + "' ,'" + TBData[indexColCode].Text + "' ,'" + TBData[indexColRefFourn].Text + "'  ,'" + TBData[indexColFourn].Text + "'    );";

                    // Returns the new row's ID; a negative value is treated as failure below.
                    _Success = SQLQuery.FnExecInsertQueryREturnID(SQLQueryUpdate);
                }

                if (_Success >= 0)
                {
                    // The new ID is kept in DBIDEnregistre, then DBIDMateriaux becomes "CLEAR" so
                    // the next refreshView blanks the form for another entry.
                    DBIDEnregistre = DBIDMateriaux = _Success.ToString();
                    MessageBox.Show("Matériau enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DBIDMateriaux = "CLEAR";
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
                // Writes every editable column back to the row with the current ID, with the same
                // label and price conversions as the insert.
                SQLQueryUpdate = "UPDATE `MATERIAUX` SET `Reference` = '" + TBData[indexReference].Text + "', `Libelle` = '" + TBData[indexLibelle].Text.Replace(":", " ") + "', `IDTypeUnite` = '" + ((myCBItem)CBData[indexIDTypeUnite].SelectedItem).getID() + "', `PrixAchat` = '" + NumData[indexPrixAchat].FromNumUpDownToSQLFormat() + "', `PrixVente` = '" + TBData[indexPrixVente].Text.Replace(',', '.') + "', `PCMarge` = '" + NumData[indexPCMarge].FromNumUpDownToSQLFormat() + "', `IDTypeMateriaux` = '" + ((myCBItem)CBData[indexIDTypeMateriaux].SelectedItem).getID() + "'  ,  `Marque` = '" + TBData[indexColMarque].Text + "', `Description` = '" + TBData[indexColDescription].Text + "', `Code` = '" + TBData[indexColCode].Text + "', `ReferenceFournisseur` = '" + TBData[indexColRefFourn].Text + "', `Fournisseur` = '" + TBData[indexColFourn].Text + "' WHERE `MATERIAUX`.`ID` = '" + DBIDMateriaux + "';"; ;

                if (SQLQuery.FnExecUpdateQuery(SQLQueryUpdate))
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

        private void TSBSave_Click(object sender, EventArgs e)
        {
            // A label is required before anything is saved.
            if (TBData[indexLibelle].Text.Trim() != "")
            {
                //Nettoie les charatère interdits 
                foreach (Control ctrl in this.TLPData.Controls)
                {
                    if (ctrl.GetType().Name == "myTextBox" && ctrl.Text != "")
                    {
                        ((myTextBox)ctrl).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)ctrl).Text);
                    }
                }

                FnSaveMateriaux();
                // After an insert this clears the form (mode "CLEAR"); after an update it reloads
                // the saved row.
                refreshView();
            }
            else
            {
                MessageBox.Show("Les modifications n'ont pas pu être enregistrées, veuillez entrer un libellé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }

        private void TSBDelete_Click(object sender, EventArgs e)
        {
            // A material that was never saved has nothing to delete.
            if (DBIDMateriaux == "")
            {
                return;
            }

            DialogResult _DialogResult;
            _DialogResult = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (_DialogResult == DialogResult.Yes)
            {

                Boolean _Success;

                // Deletion only sets Active to 0, so the row and its component links remain.
                _Success = SQLQuery.FnExecUpdateQuery("UPDATE `MATERIAUX` SET `Active` = '0' WHERE `MATERIAUX`.`ID` = '" + DBIDMateriaux + "';");

                if (_Success)
                {
                    MessageBox.Show("Matériau supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("Le Matériau n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }

                // The form closes whether or not the update succeeded.
                this.Close();
            }

        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string FilePath = Application.StartupPath;
            // "hh" is the 12-hour clock, so morning and evening exports in the same minute get the
            // same name.
            string FileName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
            string Data = this.FnGenerateListingListMatComponents();
            bool OnlyOneLine = false, CenterText = true, ItsImportantText = true;
            int TitleSize = 2;
            bool CreateEmptyColumnBetweenData = true;
            // The export is started by constructing TransformToExcel; the instance is not kept.
            TransformToExcel classTransformToExcel = new TransformToExcel(FilePath, FileName, Data, OnlyOneLine, CenterText, TitleSize, CreateEmptyColumnBetweenData);
        }

        private string FnGenerateListingListMatComponents()
        {
            string _Result = string.Empty;
            string _LineData = string.Empty, _LineTitle = string.Empty;
            Label labelListMateriaux = new Label();

            // Title preceded by two blank lines, then underlined by dashes eight longer than its
            // text.
            labelListMateriaux.Text = ("\r\n\r\n" + "Liste des Matériaux");
            _Result += labelListMateriaux.Text;
            _Result += "\r\n--------" + "".PadRight(labelListMateriaux.Text.Length, '-');
            for (int i = 0; i < this.DGVListObjComponents.Rows.Count; i++)
            {
                _Result += "\r\n";
                // The header line is built only while writing the first row, from every visible
                // column after column 0.
                for (int j = 1; i == 0 && j < this.DGVListObjComponents.Columns.Count; j++)
                {
                    if (this.DGVListObjComponents.Columns[j].Visible)
                    {
                        _LineTitle += (this.DGVListObjComponents.Columns[j].HeaderText).Replace(":", " ").PadRight(27) + " : ";
                    }
                }
                // With no rows the result holds only the title and underline.
                if (i == 0)
                {
                    _Result += "\r\n";
                    _Result += _LineTitle + "\r\n";
                    _Result += "-".PadRight(_LineTitle.Length, '-') + "\r\n";
                }

                for (int j = 1; j < this.DGVListObjComponents.Columns.Count; j++)
                {
                    if (this.DGVListObjComponents.Columns[j].Visible)
                    {
                        // Each visible cell is padded to 27 characters and followed by " : ", with
                        // colons inside values turned into spaces; the button column's empty value
                        // prints as blanks.
                        _Result += Convert.ToString(this.DGVListObjComponents.Rows[i].Cells[j].Value).Replace(":", " ").PadRight(27) + " : ";
                    }
                }
            }
            return _Result;
        }

        private void TSBPrint_Click(object sender, EventArgs e)
        {
            string Data = this.FnGenerateListingFiche();
            FrmListing formListing = new FrmListing(Data, false);
            formListing.ShowDialog();
        }

        private string FnGenerateListingFiche()
        {
            string _Result = string.Empty;
            string LabelPrecedent = string.Empty;

            _Result += "Fiche Client ";
            // The underline is sized on "Fiche Matériaux " (16 characters) plus eight, so it has
            // 24 dashes.
            _Result += "\r\n--------" + "".PadRight("Fiche Matériaux ".Length, '-');
            foreach (Control ctrl in this.TLPData.Controls)
            {
                // Controls are visited in the order they were added, label then editor, skipping
                // the hidden ID pair and any hidden field.
                if ((ctrl != LBLData[0] && ctrl != TBData[0]) && ctrl.Visible)
                {
                    if (ctrl.GetType().Name.ToString() == "myLabel" && ctrl.Text != "")
                    {
                        // Each label starts a new line, padded or cut to exactly 40 characters.
                        _Result += "\r\n" + ctrl.Text.PadRight(40).Substring(0, 40);
                        LabelPrecedent = ctrl.Text;
                    }
                    else if (ctrl.GetType().Name == "myCheckBox" || ctrl.GetType().Name == "CheckBox")
                    {
                        _Result += "\r\n" + ctrl.Text.PadRight(25).Substring(0, 25) + " : ";
                        if (((CheckBox)ctrl).Checked) _Result += "OUI";
                        else _Result += "NON";
                    }
                    else if (ctrl.GetType().Name.ToString() != "Button" && ctrl.Text != "")
                    {
                        _Result += " : ";
                        // The value is skipped when it repeats the label, contains "2999" or reads
                        // "0,00"; the " : " is written anyway.
                        if (LabelPrecedent != ctrl.Text && !(ctrl.Text.Contains("2999")) && ctrl.Text != "0,00") // Cette condition permet de ne pas répeter l'information du label
                        {
                            string _StringTemp = string.Empty;
                            // Only the parts after the first colon are kept, joined by spaces, so
                            // "Ref:A1:B" becomes "A1 B ".
                            if (ctrl.Text.Contains(":")) // On filtre les : pour éviter qu'il forme un autre tableau dans Excel
                            {
                                for (int i = 1; i < ctrl.Text.Split(':').Count(); i++)
                                {
                                    _StringTemp += ctrl.Text.Split(':')[i] + " ";
                                }
                            }
                            else
                            {
                                _StringTemp = ctrl.Text;
                            }

                            if (_StringTemp != LabelPrecedent)
                                _Result += _StringTemp;
                        }
                    }
                }
            }
            // The component listing is appended below the material's fields.
            _Result += FnGenerateListingListMatComponents();
            return _Result;
        }

        private void BTAddComponent_Click(object sender, EventArgs e)
        {
            if (DBIDMateriaux == "")
            {
                // A new material is saved first so that its components have a parent ID to attach
                // to.
                if (FnSaveMateriaux())
                {
                    // Le nouveau matériau reste ouvert : ses composants se rattachent à son ID
                    DBIDMateriaux = DBIDEnregistre;
                    FrmFicheAddComponent formateriaux = new FrmFicheAddComponent(DBIDMateriaux);
                    formateriaux.ShowDialog();
                }
            }
            else
            {
                // An existing material passes its ID to the component form.
                FrmFicheAddComponent formateriaux = new FrmFicheAddComponent(DBIDMateriaux);
                formateriaux.ShowDialog();
            }
            // Reloads the grid and, for a composite, its prices; after a failed save of a new
            // material this changes nothing.
            refreshView();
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
            // Opens the address form with an empty first argument and this material's ID.
            FrmFicheAdresseChantier form = new FrmFicheAdresseChantier("", DBIDMateriaux);
            form.ShowDialog();
        }

        private decimal FnCalculPrixVente()
        {
            decimal _Result = 0;
            try
            {
                // For a composite, the sale price is built from the components' sale prices, not
                // from the form's purchase price.
                if (CBData[indexIDTypeMateriaux].SelectedIndex == 1)
                {
                    for (int i = 0; i < this.DGVListObjComponents.Rows.Count; i++)
                    {
                        // Each component adds sale price × percentage / 100: 10€ at 50% and 20€ at
                        // 50% give 15.
                        _Result += decimal.Parse(this.DGVListObjComponents.Rows[i].Cells[indexColPrixVente].Value.ToString().Replace('.', ',').Replace("€", "")) * decimal.Parse(this.DGVListObjComponents.Rows[i].Cells[indexColPCCompo].Value.ToString().Replace('.', ',').Replace("%", "")) /100;
                    }
                    // The margin is then applied: 15 with a 20 margin gives 15 × 1.2 = 18.
                    _Result *= decimal.Parse((NumData[indexPCMarge].Value / 100 + 1).ToString());
                }
                else
                {
                    // Simple material: purchase price × (1 + margin/100), so 100 with a 25 margin
                    // gives 125.
                    _Result = NumData[indexPrixAchat].Value * (NumData[indexPCMarge].Value / 100 + 1);
                }
            }
            catch (Exception)
            {
                // Any unparsable or missing cell, or a grid without these columns, gives 0.
                _Result = 0;
            }

            // Rounded to two decimals through double, using Math.Round's default
            // round-half-to-even.
            _Result = (decimal)Math.Round((double)_Result, 2);
            return _Result;
        }

        private decimal FnCalculPrixAchatMC()
        {
            decimal _Result = 0;
            try
            {
                for (int i = 0; i < this.DGVListObjComponents.Rows.Count; i++)
                {
                    // Dots become commas and units are stripped before parsing, so this relies on
                    // a comma decimal separator; 12,50€ at 40% adds 5.
                    _Result += decimal.Parse(this.DGVListObjComponents.Rows[i].Cells[indexColPrixAchat].Value.ToString().Replace('.', ',').Replace("€", "")) * decimal.Parse(this.DGVListObjComponents.Rows[i].Cells[indexColPCCompo].Value.ToString().Replace('.', ',').Replace("%", "")) / 100;
                }
            }
            catch (Exception)
            {
                // Any parse failure makes the whole sum 0; the result is not rounded.
                _Result = 0;
            }

            return _Result;
        }
    }
}
