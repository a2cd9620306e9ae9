/*
 * Lets the user pick a labour or material entry from a grid, or type a one-off prestation, and
 * inserts it as a line under a poste or an option. The add constructor fills the VAT list and
 * hooks Activated and CellClick, so every activation and every search edit re-runs refreshView,
 * which binds DGVListObj to a UNION query. A row click copies price, ID and name into the edit
 * fields and sets _Type_Prest from the reference prefix. FnAddPrest then builds an INSERT into the
 * table named myTable plus _Type_Prest. TSBPresUniq and TSBListingPrest switch between one-off
 * mode and list mode through prestationUnique, the grid's visibility and the unit combo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;






namespace ValvoTo
{
    public partial class FrmAddPrestationInDevis : Form
    {
        private static int MaxTxtBox = 99;
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];
        /// <summary>
        /// Grid column holding the price: IdPrest is 0, Reference 1, Libelle 2 and PrixUnitaire
        /// (PrixVente for materials) 3.
        /// </summary>
        static int indexPrixUnit = 3;
        /// <summary>
        /// False in list mode. TSBPresUniq sets it and TSBListingPrest clears it; FnAddPrest uses
        /// it to pick its branch and to skip the idPrest check.
        /// </summary>
        private bool prestationUnique;
        /// <summary>
        /// Table name prefix; FnAddPrest appends "MO" or "MAT" to get the table it inserts into.
        /// </summary>
        private string myTable;
        /// <summary>
        /// "MO" or "MAT" after a row click, forced to "MAT" in one-off mode, and reset to "" by
        /// TSBListingPrest.
        /// </summary>
        private string _Type_Prest = "";
        private string DBIDPrest;
        /// <summary>
        /// An empty string means "not set". FnAddPrest tests DBIDPoste first, so a poste wins when
        /// both are given.
        /// </summary>
        private string DBIDOption = "";
        private string DBIDPoste = "";
        /// <summary>
        /// ID taken from hidden column 0 of the clicked row; "" means nothing has been picked yet.
        /// </summary>
        private string idPrest = "";
        private string MatorMO = "";



        //Constrcuteur pour ajouter
        public FrmAddPrestationInDevis(string DBIDPoste, string DBIDOption, string myTable, string regimeTVA)
        {
            // Must run before the VAT items are added, because the controls are created there.
            InitializeComponent();

            this.DBIDPoste = DBIDPoste;
            this.DBIDOption = DBIDOption;
            this.myTable = myTable;

            // The choice of VAT rates depends on this setting: three rates in one case, six in the
            // other.
            if (settingMgr.isForSelreDex())
            {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("21");

            } else {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("5.5");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("10");
                myCBTVA.Items.Add("20");
                myCBTVA.Items.Add("21");
            }



            // On a DropDownList combo, assigning Text selects the item with that exact text. The
            // combo text is later written as the TVA value.
            myCBTVA.Text = regimeTVA;

            // In add mode only "Ajouter" and "Ajouter et Fermer" save; BTSave is kept for the edit
            // constructor.
            BTSave.Visible = false;

            // Refreshing on every activation re-reads the list after a modal sheet opened from the
            // toolbar closes, so newly created entries appear.
            this.Activated += new EventHandler(FrmAddPrestationInDevis_Activated);

            // Hooked here rather than in the designer; the edit constructor does not hook this
            // handler or Activated.
            this.DGVListObj.CellClick += new DataGridViewCellEventHandler(DGVListObj_CellClick);
        }

        //Constructeur pour modif
        public FrmAddPrestationInDevis(string DBIDPoste, string DBIDOption, string DBIDPrest, string myTable, string MatorMO)
        {
            // Edit mode stores the IDs, hides the grid and the add buttons and shows BTSave. It
            // does not assign myCBTVA.Text, so no VAT rate starts selected.
            InitializeComponent();

            this.DBIDPrest = DBIDPrest;
            this.MatorMO = MatorMO;

            this.DBIDPoste = DBIDPoste;
            this.DBIDOption = DBIDOption;

            this.myTable = myTable;

            if (settingMgr.isForSelreDex())
            {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("21");

            } else {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("5.5");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("10");
                myCBTVA.Items.Add("20");
                myCBTVA.Items.Add("21");
            }
            TSBAdd.Visible = false;
            BTClose.Visible = false;
            BTSave.Visible = true;
            DGVListObj.Visible = false;
        }


        /// <summary>
        /// Replaces the leaving text box's content with the result of RemoveWrongChar.
        /// </summary>
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }


        private void FrmAddPrestationInDevis_Activated(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// UNION matches columns by position, so each material's PrixVente lands in the column
        /// named PrixUnitaire and its unit label in libmo. That is what lets indexPrixUnit 3 serve
        /// both kinds. Only active materials whose Reference does not start with PU are listed, and
        /// UNION drops identical rows.
        /// </summary>
        string myDefaultQuery =
            "SELECT " + // Correspond aux Main d'oeuvre
                "MAINOEUVRE.ID as IdPrest, " +
                "MAINOEUVRE.Reference, " +
                "MAINOEUVRE.Libelle, " +
                "MAINOEUVRE.PrixUnitaire, " +
                "TYPE_UNITE_MAINOEUVRE.Libelle as libmo " +
            "FROM " +
                "MAINOEUVRE, " +
                "TYPE_UNITE_MAINOEUVRE " +
            "WHERE " +
                "TYPE_UNITE_MAINOEUVRE.ID=MAINOEUVRE.IDTypeUnite " +

            "UNION " +

            "SELECT " + // Correspond aux materiaux
                "MATERIAUX.ID as IdPrest, " +
                "MATERIAUX.Reference, " +
                "MATERIAUX.Libelle, " +
                "MATERIAUX.PrixVente, " +
                "TYPE_UNITE_MATERIAUX.Libelle as libmat " +
            "FROM " +
                "MATERIAUX, " +
                "TYPE_UNITE_MATERIAUX " +

            "WHERE " +
                "MATERIAUX.Active='1' " +
                "AND " +
                "MATERIAUX.IDTypeUnite=TYPE_UNITE_MATERIAUX.ID " +
                "AND " +
                "MATERIAUX.Reference NOT LIKE 'PU%' "+
            "ORDER BY `Reference` ASC";

        /// <summary>
        /// Same shape as myDefaultQuery, with four ### placeholders that refreshView fills with the
        /// search text. Searching "vis" yields LIKE '%vis%' on Reference and Libelle in both
        /// halves.
        /// </summary>
        string mySearchQuery =
            "SELECT " + // Correspond aux Main d'oeuvre
                "MAINOEUVRE.ID as IdPrest, " +
                "MAINOEUVRE.Reference, " +
                "MAINOEUVRE.Libelle, " +
                "MAINOEUVRE.PrixUnitaire, " +
                "TYPE_UNITE_MAINOEUVRE.Libelle as libmo " +
            "FROM " +
                "MAINOEUVRE, " +
                "TYPE_UNITE_MAINOEUVRE " +
            "WHERE " +
                "TYPE_UNITE_MAINOEUVRE.ID=MAINOEUVRE.IDTypeUnite " +
                "AND " +
                "( " +
                "MAINOEUVRE.Reference LIKE '%###%' " +
                "OR " +
                "MAINOEUVRE.Libelle LIKE '%###%' " +
                ") " +

            "UNION " +

            "SELECT " + // Correspond aux materiaux
                "MATERIAUX.ID as IdPrest, " +
                "MATERIAUX.Reference, " +
                "MATERIAUX.Libelle, " +
                "MATERIAUX.PrixVente, " +
                "TYPE_UNITE_MATERIAUX.Libelle as libmat " +
            "FROM " +
                "MATERIAUX, " +
                "TYPE_UNITE_MATERIAUX " +
            "WHERE " +
                "MATERIAUX.Active='1' " +
                "AND " +
                "MATERIAUX.IDTypeUnite=TYPE_UNITE_MATERIAUX.ID " +
                "AND " +
                "( " +
                "MATERIAUX.Reference LIKE '%###%' " +
                "OR " +
                "MATERIAUX.Libelle LIKE '%###%' " +
                ")"+
                " AND " +
                "MATERIAUX.Reference NOT LIKE 'PU%' "+
            "ORDER BY `Reference` ASC;";

        /// <summary>
        /// Rebinds the grid from the database, using the search query when TBSearch has text and
        /// the full list otherwise.
        /// </summary>
        private void refreshView()
        {
            if (this.DBIDOption != "" || this.DBIDPoste != "") // On execute la requete que si on est dans une option ou un poste (pas une prestation unique)
            {
                // Unbinding first drops the previous columns before the new table is attached.
                DGVListObj.DataSource = null;

                string q = "";

                if (TBSearch.Text == "")
                {
                    q = myDefaultQuery;
                } else {
                    // Replace substitutes every ### occurrence, so all four LIKE clauses receive
                    // the same cleaned text.
                    q = mySearchQuery.Replace("###",TransformToSQLCompatible.RemoveWrongChar(TBSearch.Text));
                }

                string queryResult = SQLQuery.FnExecSelectQueryXML(q);

                // These replacements act on the whole XML text, so the substrings also vanish from
                // any value that contains them, not only from empty fields.
                queryResult = queryResult.Replace("null", "");
                queryResult = queryResult.Replace("0000-00-00", "");

                System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(new System.IO.StringReader(queryResult));
                DataSet ds = new DataSet();
                ds.ReadXml(xmlReader);
                // The check guards against ReadXml having produced no table.
                if (ds.Tables.Count > 0)
                {
                    DGVListObj.DataSource = ds.Tables[0];
                    // The ID column is hidden but still present, because DGVListObj_CellClick
                    // reads it from Cells[0].
                    DGVListObj.Columns[0].Visible = false;

                    // Column 0 is skipped since it is hidden; the other headers get display text
                    // from TranslateColumnText.
                    for (int i = 1; i < DGVListObj.ColumnCount; i++)
                    {
                        this.DGVListObj.Columns[i].HeaderText = TranslateColumnText.getTextForDBColumnName(this.DGVListObj.Columns[i].HeaderText);
                    }
                }
            }
        }

        private void DGVListObj_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header click, which is ignored.
            if (e.RowIndex >= 0)
            {
                string temp = this.DGVListObj.Rows[e.RowIndex].Cells[FrmAddPrestationInDevis.indexPrixUnit].Value.ToString();
                // The dot is swapped for a comma before Decimal.Parse, which uses the current
                // culture. For example, "12.50" becomes "12,50", read as 12.5 where the comma is
                // the decimal separator; an empty cell becomes 0.
                temp = temp.Replace('.', ',');

                if (temp == "")
                {
                    temp = "0";
                }

                // NumPrix accepts values between -99999999 and 99999999.
                this.NumPrix.Value = Decimal.Parse(temp);
                this.idPrest = this.DGVListObj.Rows[e.RowIndex].Cells[0].Value.ToString();
                this.TBNomPrestation.Text = this.DGVListObj.Rows[e.RowIndex].Cells[2].Value.ToString();
                // Count defaults to 1 so a click alone passes FnAddPrest's non-zero check.
                this.NumNombre.Value = 1;

                // A reference starting with "MO" targets the labour table and anything else the
                // material table. Substring(0,2) needs a reference at least two characters long.
                if (this.DGVListObj.Rows[e.RowIndex].Cells[1].Value.ToString().Substring(0,2) == "MO")
                {
                    _Type_Prest = "MO";
                }
                else
                {
                    _Type_Prest = "MAT";
                }
            }
        }

        private void FrmAddPrestationInDevis_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Replaces the name with the result of RemoveWrongChar when the box loses focus.
        /// </summary>
        private void TBNomPrestation_Leave(object sender, EventArgs e)
        {
            this.TBNomPrestation.Text = TransformToSQLCompatible.RemoveWrongChar(this.TBNomPrestation.Text);
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTAddFacture_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes without inserting anything.
        /// </summary>
        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each keystroke runs a new query and rebinds the grid.
        /// </summary>
        private void TBSearch_TextChanged(object sender, EventArgs e)
        {
            refreshView();
        }

        /// <summary>
        /// After a successful insert the fields are cleared for the next pick. Count drops to 0, so
        /// another row must be clicked, which sets it back to 1, before the next add passes
        /// validation.
        /// </summary>
        private void TSBAdd_Click(object sender, EventArgs e)
        {
            if (FnAddPrest())
            {
            this.NumPrix.Value = 0;
            this.NumNombre.Value = 0;
            this.NumPCReduc.Value = 0;
            this.idPrest = "";
            this.TBNomPrestation.Text = "";
            }
        }

        /// <summary>
        /// Returns true only when the final insert reports an ID of 0 or more. Every failure shows
        /// a message box, except the case with neither a poste nor an option.
        /// </summary>
        private bool FnAddPrest()
        {
            // Price and count must be non-zero; a picked idPrest is required only in list mode. A
            // negative price passes this check.
            if (this.NumPrix.Value == 0 || this.NumNombre.Value == 0 || (this.idPrest == "" && !this.prestationUnique))
            {
                System.Windows.Forms.MessageBox.Show("Veuillez choisir une prestation, introduire un prix et un nombre d'unités", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            if (!this.prestationUnique)
            {
                string query = "";
                int ans;
                // Labour rows reference IDMO and material rows IDMateriaux. Decimals have their
                // comma replaced by a dot, so a count of 2,5 is written as '2.5'. PrestationOrdre
                // comes from PrestationMgr for this poste with the "POSTE" kind.
                if (DBIDPoste != "")
                {
                    if (_Type_Prest == "MO")
                    {
                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMO`, `IDPoste`, `Nombre`, `Reduction`, `PrixVente` , `TVA` , `LibVisibleDevis` , `PrixVisibleDevis` , `PrestationOrdre` ) " +
                        "VALUES (NULL, '" +
                        idPrest + "', '" +
                        DBIDPoste + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "' , '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked) +
                        "', '" +
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDPoste, "POSTE") +
                        "' );";
                    } else {

                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMateriaux`, `IDPoste`, `Nombre`, `Reduction`, `PrixVente`, `TVA` , `LibVisibleDevis` , `PrixVisibleDevis`, `PrestationOrdre` ) " +
                        "VALUES (NULL, '" +
                        idPrest + "', '" +
                        DBIDPoste + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "', '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked) +
                        "' , '" +
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDPoste, "POSTE") +
                        "');";
                    }
                } else if (DBIDOption != "")
                {

                    // Same as the poste branch, but keyed on IDOption, with the order computed
                    // with the "OPTION" kind.
                    if (_Type_Prest == "MO")
                    {

                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMO`, `IDOption`, `Nombre`, `Reduction`, `PrixVente`, `TVA` , `LibVisibleDevis` , `PrixVisibleDevis`, `PrestationOrdre` ) " +
                        "VALUES (NULL, '" +
                        idPrest + "', '" +
                        this.DBIDOption + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "', '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked)
                        +"' , '"+
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDOption, "OPTION")
                        +"' );";
                    }
                    else 
                    {
                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMateriaux`, `IDOption`, `Nombre`, `Reduction`, `PrixVente`, `TVA` , `LibVisibleDevis` , `PrixVisibleDevis`, `PrestationOrdre` ) " +
                        "VALUES (NULL, '" + 
                        idPrest + "', '" +
                        this.DBIDOption + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "', '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked)
                        +"' , '"+
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDOption, "OPTION")
                        +"' );";
                    }
                } else
                {
                    // Neither a poste nor an option is set: nothing is inserted and no message is
                    // shown.
                    return false;
                }

                // A negative return value is treated as failure.
                ans = SQLQuery.FnExecInsertQueryREturnID(query);

                if (ans >= 0)
                {
                    System.Windows.Forms.MessageBox.Show("Prestation ajoutée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("La prestation n'a pas pu être enregistré", "Attention", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            } else {
                // CBUnites.Text is empty when no unit item is selected.
                if (this.CBUnites.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Veuillez introduire un type d'unité", "Attention", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                // One-off mode first creates a material record with a new number from RefMgr, the
                // cleaned name, the selected unit's ID and the price. The ID it returns is then
                // used as IDMateriaux in the line insert below.
                int ans = matmoMgr.insertNewMateriauxPrestationUnique(RefMgr.getNewNumeroPrestationUnique(), TransformToSQLCompatible.RemoveWrongChar(this.TBNomPrestation.Text), ((myCBItem)this.CBUnites.SelectedItem).getID(), 0,0, TypeMatMgr.getPrestationUniqueMatID(), this.NumPrix.Value.ToString().Replace(',', '.'));

                if (ans >= 0)
                {
                    string query;
                    query = "";
                    int ans2;
                    // _Type_Prest is "MAT" in this mode, so the target table is myTable plus
                    // "MAT". Poste is tested before option, as in list mode.
                    if (DBIDPoste != "")
                    {
                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMateriaux`, `IDPoste`, `Nombre`, `Reduction`, `PrixVente`, `TVA` , `LibVisibleDevis` , `PrixVisibleDevis` , `PrestationOrdre` ) " +
                        "VALUES (NULL, '" +
                        ans + "', '" +
                        DBIDPoste + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "', '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked) +
                        "', '" +
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDPoste, "POSTE") +
                        "'  );";
                    }
                    else if (DBIDOption != "")
                    {
                        query = "INSERT INTO `" + myTable + _Type_Prest +
                        "` (`ID`, `IDMateriaux`, `IDOption`, `Nombre`, `Reduction`, `PrixVente`, `TVA` , `LibVisibleDevis` , `PrixVisibleDevis`, `PrestationOrdre`  ) " +
                        "VALUES (NULL, '" +
                        ans + "', '" +
                        this.DBIDOption + "', '" +
                        NumNombre.Value.ToString().Replace(',', '.') + "', '" +
                        this.NumPCReduc.Value.ToString().Replace(',', '.') + "', '" +
                        NumPrix.Value.ToString().Replace(',', '.') +
                        "' , '" +
                        myCBTVA.Text +
                        "', '" +
                        myBoolParser.Parse(CBKLibVisibleDevis.Checked) +
                        "' , '" +
                        myBoolParser.Parse(CBKPrixVisibleDevis.Checked) +
                        "', '" +
                        PrestationMgr.getNextOrderForPrestationInPosteOption(DBIDOption , "OPTION") +
                        "'  );";
                    }
                    else
                    {
                        // Neither a poste nor an option is set: the line insert is skipped and
                        // false is returned without a message.
                        return false;
                    }

                    ans2 = SQLQuery.FnExecInsertQueryREturnID(query);

                    if (ans2 >= 0)
                    {

                        System.Windows.Forms.MessageBox.Show("Prestation unique ajoutée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }
                    else
                    {
                            System.Windows.Forms.MessageBox.Show("La prestation n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return false;
                    }

                } else {
                    System.Windows.Forms.MessageBox.Show("La prestation n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
            }
        }

        /// <summary>
        /// The form closes only when the insert succeeded, so after a validation or database error
        /// the user can correct the fields.
        /// </summary>
        private void BTClose_Click(object sender, EventArgs e)
        {
            if (FnAddPrest())
                this.Close();
        }


        private void BTSave_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Opens modally; when it closes, this form is reactivated and refreshView re-reads the
        /// list. The same holds for the other two "Nouveau" buttons.
        /// </summary>
        private void TSBNewMAT_Click(object sender, EventArgs e)
        {
            FrmFicheMateriaux f = new FrmFicheMateriaux("");
            f.ShowDialog();
        }

        private void TSBNewMO_Click(object sender, EventArgs e)
        {
            FrmFicheMO f = new FrmFicheMO("");
            f.ShowDialog();
        }

        private void TSBNewLoc_Click(object sender, EventArgs e)
        {
            FrmFicheLocation f = new FrmFicheLocation("");
            f.ShowDialog();
        }

        /// <summary>
        /// Switches to one-off mode: resets the fields, fills the unit list and hides the grid.
        /// </summary>
        private void TSBPresUniq_Click(object sender, EventArgs e)
        {
            this.NumPrix.Value = 0;
            this.NumNombre.Value = 1;
            this.NumPCReduc.Value = 0;
            this.idPrest = "";


            this.CBUnites.Items.Clear();
            // The result is read as rows separated by ';' with fields separated by '|', libelle
            // first and ID second. The loop stops at Length-1, dropping the piece after the last
            // ';'. For example, "m²|1;kg|2;" splits into three pieces and adds two items.
            string question = SQLQuery.FnExecSelectQuery("SELECT TYPE_UNITE_MATERIAUX.Libelle, TYPE_UNITE_MATERIAUX.ID as idTUM  FROM `TYPE_UNITE_MATERIAUX` ORDER BY Libelle ;",0);

            for (int i = question.Split(';').Length-1, j = 0; j < i; j++)
            {
                this.CBUnites.Items.Add(new myCBItem(question.Split(';')[j].Split('|')[0], question.Split(';')[j].Split('|')[1]));
            }

            // Throws if the query returned no units, since index 0 would not exist.
            this.CBUnites.SelectedIndex = 0;


            this.CBUnites.Visible = this.LBLUnite.Visible =  true;
            // Clearing the text raises TextChanged and runs refreshView once more before the box
            // turns read-only.
            this.TBSearch.Text = "";
            this.TBSearch.ReadOnly = true;
            this.TBNomPrestation.ReadOnly = false;
            this.TBNomPrestation.Text = "";
            this.DGVListObj.Visible = false;
            // One-off entries are always inserted as materials.
            _Type_Prest = "MAT";
            this.prestationUnique = true;
        }

        /// <summary>
        /// Returns to list mode. Count is set to 0, so a row must be clicked before adding, and
        /// that click also sets _Type_Prest again.
        /// </summary>
        private void TSBListingPrest_Click(object sender, EventArgs e)
        {
            this.refreshView();
            this.NumPrix.Value = 0;
            this.NumNombre.Value = 0;
            this.NumPCReduc.Value = 0;
            this.idPrest = "";
            this.TBNomPrestation.Text = "";

            this.CBUnites.Visible = this.LBLUnite.Visible = false;
            this.TBSearch.ReadOnly = false;
            this.TBNomPrestation.ReadOnly = true;
            this.DGVListObj.Visible = true;
            this.prestationUnique = false;
            _Type_Prest = "";
        }
    }
}
