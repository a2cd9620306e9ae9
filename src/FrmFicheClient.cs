/*
 * Shows and edits one client record from the CLIENT table, together with that client's quotes,
 * invoices and site addresses. The constructor builds one label and one input per CLIENT column,
 * in the order the schema query returns them, and the static index fields map those positions to
 * columns. refreshView then fills the inputs and the three grids from query results. DBIDClient
 * drives every branch: empty means a new client, an ID means an existing one, and "CLEAR" tells
 * refreshView to reset the form after an insert. Saving goes through FnSaveClient, and grid clicks
 * open the matching detail forms as modal dialogs.
 */
using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Linq;
using System.Diagnostics;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmFicheClient : Form

    {
		#region VARIABLES

		/// <summary>
		/// Besides "" and a real ID, the value "CLEAR" is set by FnSaveClient after a successful
		/// insert; refreshView then resets the form and turns it back into "".
		/// </summary>
		private string DBIDClient = ""; // VARIABLE ID CLIENT DANS BDD, INIT AVEC  "" -> If == "", new Client

		/// <summary>
		/// Size of the three control arrays, so CLIENT may yield at most 99 columns (indexes 0 to
		/// 98); a higher column index would fall outside the arrays in the constructor loop.
		/// </summary>
		private static int MaxTxtBox = 99 ;

		// INDEX TEXTBOX
		private static int indexID = 0 ;
		/// <summary>
		/// Each index is the previous one plus one, so these positions must match the CLIENT column
		/// order returned by the schema query and by SELECT *: 0 ID, 1 IDClient, 2 Titre and so on
		/// up to 17 for indexParrain and 18 for indexBonusParrain.
		/// </summary>
		private static int indexIDClient = indexID + 1 ;
		private static int indexTitre		= indexIDClient + 1 ;
		private static int indexNom			= indexTitre + 1 ;
		private static int indexPrenom		= indexNom + 1 ;
		private static int indexNomSoc 		= indexPrenom + 1 ;
		private static int indexTypeSoc 	= indexNomSoc + 1 ;
		private static int indexTelephone 	= indexTypeSoc + 1 ;
		private static int indexGSM = indexTelephone + 1 ;
		private static int indexEmail = indexGSM + 1 ;
		private static int indexAdrFactRue = indexEmail + 1 ;
		private static int indexAdrFactNo = indexAdrFactRue + 1 ;
		private static int indexAdrFactCP = indexAdrFactNo + 1 ;
		private static int indexAdrFactLoc = indexAdrFactCP + 1 ;
		private static int indexTVA = indexAdrFactLoc + 1 ;
		/// <summary>
		/// Position 15; its label and text box are hidden in the constructor, and neither save
		/// query writes this column.
		/// </summary>
		private static int indexActive = indexTVA + 1 ;
		private static int indexPays = indexActive + 1 ;
		/// <summary>
		/// Position 17 is the only column shown as a combo box, so TBData[17] stays null and every
		/// loop over positions must treat this index apart.
		/// </summary>
		private static int indexParrain = indexPays + 1 ;
		private static int indexBonusParrain = indexParrain + 1 ;
		/// <summary>
		/// Position 19 holds a computed, read-only count rather than a value that is saved;
		/// FnAddBoxAmountChilds creates its controls only if the column loop did not already do so.
		/// </summary>
		private static int indexAmountChild = indexBonusParrain + 1 ;


		/// <summary>
		/// Parallel arrays indexed by column position: LBLData gets an entry at each created
		/// position, while each position gets either a TBData entry or, for indexParrain, a CBData
		/// entry.
		/// </summary>
		private myTextBox[] TBData = new myTextBox[MaxTxtBox] ;

		private myLabel[] LBLData = new myLabel[MaxTxtBox] ;

		private myComboBox[] CBData = new myComboBox[MaxTxtBox] ;


		// INDEX Datagridview (Address de chantier)
		private static int indexAddrChantierMap = 7 ;
		/// <summary>
		/// The address grid columns after the two hidden ID columns: 2 street, 3 number, 4 postal
		/// code, 5 locality. indexAddrChantierMap starts at 7 but refreshView sets it to 6, the
		/// slot of the appended button column. These fields are static, so every open instance of
		/// the form shares them.
		/// </summary>
		private static int indexAddrChantierRue = 2 ;
		private static int indexAddrChantierNo = 3 ;
		private static int indexAddrChantierCP = 4 ;
		private static int indexAddrChantierLoc = 5 ;

		#endregion

		#region CONSTRUCTOR

		/// <summary>
		/// DBIDClient is "" for a new client or the CLIENT ID of an existing one. The constructor
		/// only builds controls; loading the values waits for the Load event, which calls
		/// refreshView.
		/// </summary>
		public FrmFicheClient(string DBIDClient)
		{
			// Must run before the lines below, which touch the split container, table layout and
			// toolbar it creates.
			InitializeComponent();
			this.DBIDClient = DBIDClient;

			// A new client has no quotes, invoices or addresses, so the lower panel with the three
			// grids is collapsed, the field grid drops to two columns and Delete is hidden.
			if (DBIDClient == "") {
				SCBackground.Panel2Collapsed = true;
				SCBackground.Panel2.Hide();
				TLPData.ColumnCount = 2;
				TSBDelete.Visible = false;
			}

			string TableContent = "CLIENT";
			// Reads the CLIENT column names, '|'-separated, from the schema so that one
			// label/input pair is created per column in table order.
			string ColumnNames = SQLQuery.FnExecSelectQueryHeader("SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='"+TableContent+"';");

			// Counts the '|' separators and takes that as the number of columns; for example
			// "ID|IDClient|Titre|" gives 3. Each name is therefore expected to be followed by a
			// '|'.
			int NumberOfColumn = (ColumnNames.Length - ColumnNames.Replace("|", "").Length) / ("|").Length;

			// Controls are added to TLPData in pairs (label, then input), and
			// FnGenerateListingFiche relies on that order to write each value after its label.
			for (int i = 0; i < NumberOfColumn; i++) {

				// The indexParrain column gets a combo box filled with the active clients instead
				// of a text box.
				if (i == indexParrain) {
					LBLData[i] = new myLabel();
					// The header is split again on every pass; element i is the column name, which
					// TranslateColumnText turns into the label text.
					LBLData[i].Text = TranslateColumnText.getTextForDBColumnName (ColumnNames.Split ('|')[i]);
					TLPData.Controls.Add(LBLData[i]);

					CBData[i] = new myComboBox(i);
					// Fills the combo box right away; refreshView fills it again before selecting
					// the stored value.
					FnFillCBClient(CBData[i]);
					TLPData.Controls.Add(CBData[i]);

				} // END IF

				else {
					LBLData[i] = new myLabel();
					LBLData[i].Text = TranslateColumnText.getTextForDBColumnName (ColumnNames.Split ('|')[i]);
					TLPData.Controls.Add(LBLData[i]);

					TBData[i] = new myTextBox(i);
					// Each text box strips characters through RemoveWrongChar when focus leaves
					// it.
					TBData[i].Leave += TBData_Leave;
					TLPData.Controls.Add(TBData[i]); 
				} //END ELSE
			}
			// Hides the ID and IDClient pairs; these lines require the loop above to have created
			// entries at least up to indexBonusParrain, or the array slots are still null.
			LBLData[0].Visible = TBData[0].Visible = false;//id
			LBLData[1].Visible = TBData[1].Visible = false;//idclient
			// The bonus value is loaded into its hidden box by refreshView but is never written by
			// the save queries.
			LBLData[indexBonusParrain].Visible = TBData[indexBonusParrain].Visible = false; //bonus
			LBLData[indexActive].Visible = false;
			TBData[indexActive].Visible = false;





			// Grid clicks are wired here rather than in the designer; row clicks open detail forms
			// and the address grid's button column opens a map.
			Activated += FrmFicheClient_Activated;
			DGVListObjFacture.CellClick += new DataGridViewCellEventHandler(DGVListObjFacture_CellClick);
			DGVListObjDevis.CellClick += new DataGridViewCellEventHandler(DGVListObjDevis_CellClick);
			DGVCAddrChantier.CellClick += new DataGridViewCellEventHandler(DGVCAddrChantier_CellClick);

		} // END FrmFicheClient METHOD


		#endregion

		#region EVENTS

		// EVENT POUR SUPPRIMER LES CARACTERES INVALIDES COPIES-COLLERS
		void TBData_Leave(object sender, EventArgs e)
		{
			((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
		} // END TBData_Leave METHOD

		/// <summary>
		/// Subscribed in the constructor but has an empty body, so activating the form does
		/// nothing.
		/// </summary>
		void FrmFicheClient_Activated (object sender, EventArgs e)
		{
		} // END FrmFicheClient_Activated EVENT


		#endregion

		#region METHODES
		// FILL COMBOBOX
		private void FnFillCBClient(myComboBox CBClient)
		{
			// Rebuilding from scratch keeps the list current each time refreshView runs. The first
			// item has empty text and an empty ID, so index 0 means no client chosen and saves as
			// ''.
			CBClient.Items.Clear();
			CBClient.Items.Add(new myCBItem("",""));

			// Only active clients are listed, ordered by name; columns come back as ID, Nom,
			// Prenom, NomSociete.
			string SQLRequest = "SELECT ID as IdClient, Nom, Prenom, NomSociete FROM CLIENT WHERE CLIENT.Active='1' ORDER BY NOM ; ";

			// The result is a string where rows end with ';' and fields are separated by '|'.
			string InvoiceQuery = SQLQuery.FnExecSelectQuery (SQLRequest, 0);

			// Counts ';' to get the number of rows; for example "12|A|B||;15|C|D|Soc|;" gives 2.
			int ListSize = (InvoiceQuery.Length - InvoiceQuery.Replace (";", "").Length) / (";").Length;

			for (int i = 0; i < ListSize; i++) {

				// Each row is split again on '|': [0] the ID stored in the item, [1] Nom, [2]
				// Prenom, [3] NomSociete.
				string CurrentClient = InvoiceQuery.Split (';') [i];

				// Without a company name the item reads "Nom Prenom".
				if (CurrentClient.Split ('|') [3] == "") {

					CBClient.Items.Add (new myCBItem (
						CurrentClient.Split ('|') [1]
							+ " " + CurrentClient.Split ('|') [2],
						CurrentClient.Split ('|') [0]
					));

						
				} // END IF
				else {
					// With a company name, the name is padded to 25 characters and followed by " :
					// Nom Prenom", which lines up the names in the list. For "Soc", that means 22
					// spaces after it.
					CBClient.Items.Add (new myCBItem (
						CurrentClient.Split ('|') [3].PadRight (25) + " : "
							+ CurrentClient.Split ('|') [1]
							+ " " + CurrentClient.Split ('|') [2],
						CurrentClient.Split ('|') [0]
					));
				} // END ELSE
			} // END FOR

			// Leaves the empty entry selected; refreshView then selects the stored client if there
			// is one.
			CBClient.SelectedIndex = 0;

		} // END FnFillCBClient METHOD

		/// <summary>
		/// Adds a read-only "Nombre de filleuls" field for an existing client, showing
		/// clientMgr.getAmountChildsForClient for DBIDClient.
		/// </summary>
		private void FnAddBoxAmountChilds()
		{

			// A new client has no ID to count against, so no field is added.
			if (DBIDClient == "") {
				return;
			}

			int i = indexAmountChild;
			// Controls are created only once; later refreshes reuse them and just reset label,
			// flags and text.
			if ( LBLData[i] == null && TBData[i] == null ) {

				LBLData[i] = new myLabel();
				TBData[i] = new myTextBox(i);
				TLPData.Controls.Add(LBLData[i]);
				TLPData.Controls.Add(TBData[i]);
			}
			LBLData[i].Text = "Nombre de filleuls";

			// Clears the DBColumnName property set on this box, since its value does not come from
			// a CLIENT column.
			TBData[i].DBColumnName = "";
			TBData[i].ReadOnly = true;
			// Appending "" turns the returned count into the string shown in the box.
			TBData[i].Text = clientMgr.getAmountChildsForClient(DBIDClient) + "";
			
			
		} // END METHOD


		/// <summary>
		/// Has three states: a real ID loads the client and its three grids; "CLEAR" empties
		/// everything and goes back to new-client mode; "" does nothing, so a new form opens blank.
		/// </summary>
		private void refreshView() {

			if (DBIDClient != "" && DBIDClient != "CLEAR") {

				// Unbinding and clearing columns first keeps the appended "Carte" button column
				// and old columns from piling up over repeated refreshes.
				DGVListObjFacture.DataSource = null;
				DGVListObjDevis.DataSource = null;
				DGVCAddrChantier.DataSource = null;

				DGVCAddrChantier.Columns.Clear();
				DGVListObjDevis.Columns.Clear();
				DGVListObjFacture.Columns.Clear();

				// Reloads the combo box so clients added since the form opened can be chosen.
				FnFillCBClient(CBData[indexParrain]);

				string SQLRequest = "SELECT * FROM CLIENT WHERE ID='" + DBIDClient + "';";

				string DBQueryClient = SQLQuery.FnExecSelectQuery (SQLRequest, 0);

				// The single row comes back '|'-separated, and the separator count gives how many
				// positions to fill in the same order as the constructor created them.
				int NumberOfColumn = (DBQueryClient.Length - DBQueryClient.Replace ("|", "").Length) / ("|").Length;

				for (int i = 0; i < NumberOfColumn; i++) {

					if (i == indexParrain) {
						// A stored 0 means no client is linked, which maps to the empty item at
						// index 0; any other value is looked up by ID in the combo box.
						if (DBQueryClient.Split ('|') [i] != "0") {
							CBData[i].SelectedIndex = CBData[i].getIndexForID(DBQueryClient.Split ('|') [i]);
						}
						else {
							CBData[i].SelectedIndex =0;

						}
							

					} // END IF
					else {

						// Assumes a text box exists at every non-parrain position, which holds
						// when SELECT * returns the same columns as the schema query.
						TBData[i].Text = DBQueryClient.Split('|')[i];
					} //END ELSE
				}

				// Runs after the fields are filled so the count box is created or updated with the
				// current ID.
				FnAddBoxAmountChilds();


				// Active quotes of this client whose NumeroDevis starts with 'D' and has at least
				// three characters ('D', any run, then two single characters), newest number
				// first.
				string SQLRequestDevis = "SELECT ID as IdDevis, IDClient as IdClient, NumeroDevis, DateDebutValidite, MontantTVAC, Accepte FROM DEVIS WHERE DEVIS.IDClient='" + DBIDClient + "' AND DEVIS.Active='1' AND DEVIS.NumeroDevis LIKE 'D%__' ORDER BY DEVIS.NumeroDevis DESC; ";

				string DBQueryDevis = SQLQuery.FnExecSelectQueryXML (SQLRequestDevis);
				// These positions follow the SELECT list: 0 IdDevis, 1 IdClient, 2 NumeroDevis, 3
				// DateDebutValidite, 4 MontantTVAC, 5 Accepte.
				int IndexAcceptation = 5 ;
				int IndexDateValidation = 3 ;
				int IndexMontant = 4 ;
				// Blanking null markers and zero dates before parsing makes those cells empty, so
				// the € suffix and date conversion below skip them.
				DBQueryDevis = DBQueryDevis.Replace ("null", "");
				DBQueryDevis = DBQueryDevis.Replace ("0000-00-00", "");


				XmlReader xmlRadSiteTags = XmlReader.Create (new StringReader (DBQueryDevis));
				DataSet dataSet = new DataSet ();
				dataSet.ReadXml (xmlRadSiteTags);
				// When the XML holds no rows, ReadXml creates no table and the grid stays empty.
				if (dataSet.Tables.Count > 0) {

					DGVListObjDevis.DataSource = dataSet.Tables [0];
					DGVListObjDevis.Columns [0].Visible = false;
					DGVListObjDevis.Columns [1].Visible = false;

					// Starts at 1, so the column 0 header is left as is; the column is hidden
					// anyway.
					for (int i = 1; i < DGVListObjDevis.ColumnCount; i++) {
						DGVListObjDevis.Columns [i].HeaderText 
						= TranslateColumnText.getTextForDBColumnName (DGVListObjDevis.Columns [i].HeaderText);
					} // END FOR

					for (int i = 0; i < DGVListObjDevis.Rows.Count; i++) {

						// Adds the € sign to non-empty amounts; an empty cell stays empty.
						if (DGVListObjDevis.Rows [i].Cells [IndexMontant].Value.ToString () != "") {
							DGVListObjDevis.Rows [i].Cells [IndexMontant].Value = DGVListObjDevis.Rows [i].Cells [IndexMontant].Value + "€";
						}
						if (DGVListObjDevis.Rows [i].Cells [IndexDateValidation].Value.ToString () != "") {
							DGVListObjDevis.Rows [i].Cells [IndexDateValidation].Value 
							= TranslateDate.TranslateYYYYMMDDtoDDMMYYYY (DGVListObjDevis.Rows [i].Cells [IndexDateValidation].Value.ToString ());
						}
						// Only "1" shows as OUI; any other value, empty included, shows as NON.
						if (DGVListObjDevis.Rows [i].Cells [IndexAcceptation].Value.ToString () == "1") {
							DGVListObjDevis.Rows [i].Cells [IndexAcceptation].Value = "OUI";
						} // END IF
						else {
							DGVListObjDevis.Rows [i].Cells [IndexAcceptation].Value = "NON";
						} // END ELSE
					} // END FOR
				}

				// All invoices of the client, newest billing date first; columns 0 to 2 are IDs,
				// then 3 NumeroFacture, 4 DateFacturation, 5 MontantTVAC, 6 Paye.
				string SQLRequestFact = "SELECT ID as IdFacture, IDDevis as IdDevis, IDClient as IdClient, NumeroFacture, DateFacturation, MontantTVAC, Paye FROM FACTURE WHERE FACTURE.IDClient='" + DBIDClient + "'  ORDER BY FACTURE.DateFacturation DESC;";

				string DBQueryFact = SQLQuery.FnExecSelectQueryXML (SQLRequestFact);
				int IndexDateFact = 4 ;
				int IndexPaye = 6 ;
				// Despite its name this points at column 5, which the query fills from
				// MontantTVAC.
				int IndexMontantHTVA = 5 ;
				DBQueryFact = DBQueryFact.Replace ("null", "");
				DBQueryFact = DBQueryFact.Replace ("0000-00-00", "");
				xmlRadSiteTags = XmlReader.Create (new StringReader (DBQueryFact));
				dataSet = new DataSet ();
				dataSet.ReadXml (xmlRadSiteTags);
				if (dataSet.Tables.Count > 0) {

					DGVListObjFacture.DataSource = dataSet.Tables [0];
					DGVListObjFacture.Columns [0].Visible = false;
					DGVListObjFacture.Columns [1].Visible = false;
					// IdDevis stays in the hidden column 1 because DGVListObjFacture_CellClick
					// reads it to choose the invoice form.
					DGVListObjFacture.Columns [2].Visible = false;
					for (int i = 1; i < DGVListObjFacture.ColumnCount; i++) {
						DGVListObjFacture.Columns [i].HeaderText 
						= TranslateColumnText.getTextForDBColumnName (DGVListObjFacture.Columns [i].HeaderText);
					} // END FOR

					for (int i = 0; i < DGVListObjFacture.Rows.Count; i++) {
						if (DGVListObjFacture.Rows [i].Cells [IndexDateFact].Value.ToString () != "") {
							DGVListObjFacture.Rows [i].Cells [IndexDateFact].Value 
							= TranslateDate.TranslateYYYYMMDDtoDDMMYYYY (DGVListObjFacture.Rows [i].Cells [IndexDateFact].Value.ToString ());
						}
						// Paye is shown as OUI only for "1"; every other value shows NON.
						if (DGVListObjFacture.Rows [i].Cells [IndexPaye].Value.ToString () == "1") {
							DGVListObjFacture.Rows [i].Cells [IndexPaye].Value = "OUI";
						} // END IF
						else {
							DGVListObjFacture.Rows [i].Cells [IndexPaye].Value = "NON";
						} // END ELSE
						if (DGVListObjFacture.Rows [i].Cells [IndexMontantHTVA].Value.ToString () != "") {
							DGVListObjFacture.Rows [i].Cells [IndexMontantHTVA].Value = DGVListObjFacture.Rows [i].Cells [IndexMontantHTVA].Value + "€";
						}
					} // END FOR
				}

				// Active site addresses: 0 IdAddrChantier, 1 IdCli, 2 street, 3 number, 4 postal
				// code, 5 locality.
				string SQLRequestAdrChant = "SELECT ID as IdAddrChantier, IDClient as IdCli, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite FROM ADRESSE_CHANTIER WHERE ADRESSE_CHANTIER.IDClient='" + DBIDClient + "' AND ADRESSE_CHANTIER.Active='1' ;";

				string DBQueryAdrChant = SQLQuery.FnExecSelectQueryXML (SQLRequestAdrChant);


				DBQueryAdrChant = DBQueryAdrChant.Replace ("null", "");
				DBQueryAdrChant = DBQueryAdrChant.Replace ("0000-00-00", "");

				xmlRadSiteTags = XmlReader.Create (new StringReader (DBQueryAdrChant));
				dataSet = new DataSet ();
				dataSet.ReadXml (xmlRadSiteTags);
				if (dataSet.Tables.Count > 0) {
					DGVCAddrChantier.DataSource = dataSet.Tables [0];
					DGVCAddrChantier.Columns [0].Visible = false;
					DGVCAddrChantier.Columns [1].Visible = false;
					// The button column is appended after the six data columns, so it takes index
					// 6; indexAddrChantierMap is set to match just below.
					DataGridViewButtonColumn btn = new DataGridViewButtonColumn();
					DGVCAddrChantier.Columns.Add(btn);

					btn.HeaderText = "Carte";
					btn.Text = "Carte";
					btn.Name = "btn";
					// Makes every cell in the column show "Carte" as its button caption.
					btn.UseColumnTextForButtonValue = true;

					// Resets the shared static indexes to the layout just built, so clicks in the
					// address grid hit the right cells.
					indexAddrChantierMap = 6 ;
					indexAddrChantierRue = 2 ;
					indexAddrChantierNo = 3 ;
					indexAddrChantierCP = 4 ;
					indexAddrChantierLoc = 5 ;

					for (int i = 1; i < DGVCAddrChantier.ColumnCount; i++) {
						DGVCAddrChantier.Columns [i].HeaderText 
						= TranslateColumnText.getTextForDBColumnName (DGVCAddrChantier.Columns [i].HeaderText);
					} // END FOR
				}
			} // END IF
			else if (DBIDClient == "CLEAR") {

				// Back to new-client mode, so the next save inserts again; the grids stay
				// collapsed because the constructor hid them for the new client.
				DBIDClient = "";

				DGVListObjFacture.DataSource = null;
				DGVListObjDevis.DataSource = null;
				DGVCAddrChantier.DataSource = null;
				DGVCAddrChantier.Columns.Clear();
				DGVListObjDevis.Columns.Clear();
				DGVListObjFacture.Columns.Clear();
				// Walks every control in the field grid and resets it by type; combo boxes return
				// to index 0, the empty client item.
				foreach (Control ItemControl in TLPData.Controls) {

					if (ItemControl is TextBox) {
						TextBox TB = (TextBox)ItemControl;
						TB.Text = null;
					}

					if (ItemControl is myTextBox) {
						myTextBox TB = (myTextBox)ItemControl;
						TB.Text = null;
					}

					if (ItemControl is ComboBox) {
						ComboBox CB = (ComboBox)ItemControl;
						if (CB.Items.Count > 0) {
							CB.SelectedIndex = 0;
						}
					}

					if (ItemControl is CheckBox) {
						CheckBox CB = (CheckBox)ItemControl;
						CB.Checked = false;
					}

					if (ItemControl is ListBox) {
						ListBox LB = (ListBox)ItemControl;
						LB.ClearSelected();
					}

				}
			}
		}

		/// <summary>
		/// Row clicks open the site address form, except clicks on the "Carte" button column, which
		/// open a map instead; header clicks (RowIndex -1) are ignored.
		/// </summary>
		void DGVCAddrChantier_CellClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {

				// Column 0 holds the hidden address ID.
				string IDAHC = DGVCAddrChantier.Rows[e.RowIndex].Cells[0].Value.ToString();
					
				if (e.ColumnIndex == indexAddrChantierMap) {
					// Joins street, number, postal code and locality with '+' after turning their
					// spaces into '+'; for example "Rue X", "5", "1000", "Y" give "Rue+X+5+1000+Y"
					// after the place path.
					string coordonées = "https://www.google.fr/maps/place/"
						+ DGVCAddrChantier.Rows[e.RowIndex].Cells[indexAddrChantierRue].Value.ToString().Replace(' ', '+') + "+"
						+ DGVCAddrChantier.Rows[e.RowIndex].Cells[indexAddrChantierNo].Value.ToString().Replace(' ', '+') + "+"
						+ DGVCAddrChantier.Rows[e.RowIndex].Cells[indexAddrChantierCP].Value.ToString().Replace(' ', '+') + "+"
						+ DGVCAddrChantier.Rows[e.RowIndex].Cells[indexAddrChantierLoc].Value.ToString().Replace(' ', '+');
				
					OuvertureMgr.FnOuvrir(coordonées);
				} else {  

					// Opens the existing address with its ID and this client's ID as a modal
					// dialog.
					FrmFicheAdresseChantier fiche = new FrmFicheAdresseChantier(IDAHC,DBIDClient);
					fiche.ShowDialog();
				} // END ELSE
			} // END IF

		} // END DGVCAddrChantier_CellClick EVENT


		/// <summary>
		/// Any cell in a data row opens that quote in FrmFicheDevis, using the hidden ID in column
		/// 0.
		/// </summary>
		void DGVListObjDevis_CellClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {

				string IDDevis = DGVListObjDevis.Rows[e.RowIndex].Cells[0].Value.ToString();
				FrmFicheDevis fiche = new FrmFicheDevis(DBIDClient,IDDevis);
				fiche.ShowDialog();
			} // END IF

		} // DGVListObjDevis_CellClick METHOD


		/// <summary>
		/// Opens the invoice form that matches the linked quote's number; header clicks are
		/// ignored.
		/// </summary>
		void DGVListObjFacture_CellClick(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex >= 0) {

				string IDFact = DGVListObjFacture.Rows[e.RowIndex].Cells[0].Value.ToString();
				string IDDevis = DGVListObjFacture.Rows[e.RowIndex].Cells[1].Value.ToString();

				// Column 1 holds the linked quote ID, and its number decides which invoice form to
				// open.
				string DevisNumero =DevisMgr.getDevisNumeroForID(IDDevis);

				// A number starting with "D" opens FrmFicheFacture.
				if(DevisNumero.Length> 0 && DevisNumero.Substring(0, 1)=="D")
				{

					FrmFicheFacture fiche = new FrmFicheFacture(DBIDClient,IDDevis,IDFact, true);
					fiche.ShowDialog();
				}
				else if(DevisNumero.Length> 0)
				{
					FrmFicheFactureWithoutDevis fiche = new FrmFicheFactureWithoutDevis(DBIDClient,IDDevis,IDFact,true);
					fiche.ShowDialog();
				}

			} // END IF

		} // END DGVListObjFacture_CellClick METHOD


		/// <summary>
		/// Loads the data once the form exists; for a new client DBIDClient is "" and nothing is
		/// loaded.
		/// </summary>
		private void FrmFicheClient_Load(object sender, EventArgs e) {
            refreshView();
		} // END FrmFicheClient EVENT

		/// <summary>
		/// Saves without a popup and closes; if every text box is empty it closes without saving.
		/// </summary>
		private void TSBClose_Click(object sender, EventArgs e) {

			Boolean isEmpty = true;
			foreach (Control ItemControl in TLPData.Controls) {
				// Matches the exact type name, so only myTextBox instances count; each non-empty
				// one is cleaned and marks the form as not empty.
				if (ItemControl.GetType().Name == "myTextBox" && ItemControl.Text != "") {
					((myTextBox)ItemControl).Text = TransformToSQLCompatible.RemoveWrongChar (((myTextBox)ItemControl).Text);
					isEmpty = false;
				} // END IF
			} // END FOREACH

			// SI LES CHAMPS SONT VIDES, RIEN N'EST ENREGISTREE
			if (!isEmpty) {
				// Closes only when the save succeeds; on failure FnSaveClient has already shown an
				// error and the form stays open.
				if (FnSaveClient(false)) {
					Close ();
				} // END IF
			} // END IF
			else {
				Close ();
			} // END ELSE

		} // END TSBClose_Click EVENT

		// Fait le lien de table entre les Combobox et la BDD pour enregistrer pleins de données )
		private bool FnSaveClient(bool showPopupOK)
		{

			// Inserts when DBIDClient is "", otherwise updates the row with that ID. Returns true
			// on success and shows the OK message only when showPopupOK is true.
			string Query;
			int ResultID;
			// Si pas ID -> Insert, Sinon, Update
			if (DBIDClient == "") {
				// The column list puts AdrFactLoc before AdrFactCP, unlike the index order, so the
				// values are listed in the same order as the columns. ID is NULL so the database
				// assigns it, and the parrain value is the selected item's ID, '' for the empty
				// item.
				Query = "INSERT INTO `CLIENT` (`ID`, `IDClient`, `Titre`, `Nom`, `Prenom`, `Telephone`, `GSM`, `Email`, `AdrFactRue`, `AdrFactNo`, `AdrFactLoc`, `AdrFactCP`, `TVA`, `NomSociete`, `TypeSociete`, `AdrFactPays`,  `IDCliParrain`) VALUES (NULL, '" 
					+ TBData[indexIDClient].Text + "'"
					+ ",'" + TBData[indexTitre].Text + "'" 
					+ ",'" + TBData[indexNom].Text + "'" 
					+ ",'" + TBData[indexPrenom].Text + "'" 
					+ ",'" + TBData[indexTelephone].Text + "'" 
					+ ",'" + TBData[indexGSM].Text + "'" 
					+ ",'" + TBData[indexEmail].Text + "'" 
					+ ",'" + TBData[indexAdrFactRue].Text + "'" 
					+ ",'" + TBData[indexAdrFactNo].Text + "'" 
					+ ",'" + TBData[indexAdrFactLoc].Text + "'" 
					+ ",'" + TBData[indexAdrFactCP].Text + "'" 
					+ ",'" + TBData[indexTVA].Text + "'" 
					+ ",'" + TBData[indexNomSoc].Text + "'" 
					+ ",'" + TBData[indexTypeSoc].Text + "'" 
					
					+ " ,'" + TBData[indexPays].Text + "'" 
					+ " ,'" + ((myCBItem)CBData[indexParrain].SelectedItem).getID () + "'" 
					+ "     );";

				// A negative result means the insert failed.
				ResultID = SQLQuery.FnExecInsertQueryREturnID (Query);

				if (ResultID >= 0) {

					// Holds the new ID from here on, so even if the address insert below fails, a
					// later save takes the UPDATE branch.
					DBIDClient = ResultID + "";

					// SI UNE ADRESSE DE CHANTIER
					if (TBData[indexAdrFactLoc].Text != "" || TBData[indexAdrFactCP].Text != "") {
						if (TBData[indexAdrFactRue].Text != "") {
							// When a street and a locality or postal code are filled in, the
							// billing address is also inserted as an active site address with
							// Attest6pcRecue set to 0; nine columns, nine values.
							Query = "INSERT INTO `ADRESSE_CHANTIER` (`ID`, `IDClient`, `AdrChantRue`, `AdrChantNo`, `AdrChantCP`, `AdrChantLocalite` , `Active`, `Attest6pcRecue`, `AdrChantPays` ) VALUES (NULL, '"
								+ DBIDClient+ "'"
								+ ",'" + TBData[indexAdrFactRue].Text + "'" 
								+ ",'" + TBData[indexAdrFactNo].Text + "'" 
								+ ",'" + TBData[indexAdrFactCP].Text + "'" 
								+ ",'" + TBData[indexAdrFactLoc].Text + "'" 
								+ ",'1','0'"

								+ ",'" + TBData[indexPays].Text + "'" 
								+ " );";
							//Active = 1 Attest6pcRecue = 0
							ResultID = SQLQuery.FnExecInsertQueryREturnID (Query);

						} // END IF
					} // END IF

					// ResultID still holds the client ID when no address was inserted, so this
					// tests the last insert that ran.
					if (ResultID >= 0) {
						if (showPopupOK) {
							MessageBox.Show ( "Client enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						// Tells the next refreshView to clear the form for another new client.
						DBIDClient = "CLEAR";
						return true;
					}
					else {
						MessageBox.Show ( "Le client n'a pas pu être enregistré, erreur durant l'enregistrement de l'adresse.", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
						return false;
					}

				} // END IF
				else {
					MessageBox.Show ( "Le client n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				} // END ELSE
			} // END IF
			else {
				// Rewrites every editable column; Active and the bonus column are left untouched.
				Query = "UPDATE `CLIENT` SET `IDClient` = '" 
					+ TBData[indexIDClient].Text + "', "
					+ "`Titre` = '" + TBData[indexTitre].Text + "', "
					+ "`Nom` = '" + TBData[indexNom].Text + "', "
					+ "`Prenom` = '" + TBData[indexPrenom].Text + "', "
					+ "`Telephone` = '" + TBData[indexTelephone].Text + "', "
					+ "`GSM` = '" + TBData[indexGSM].Text + "', "
					+ "`Email` = '" + TBData[indexEmail].Text + "', "
					+ "`AdrFactRue` = '" + TBData[indexAdrFactRue].Text + "', "
					+ "`AdrFactNo` = '" + TBData[indexAdrFactNo].Text + "', "
					+ "`AdrFactCP` = '" + TBData[indexAdrFactCP].Text + "', "
					+ "`AdrFactLoc` = '" + TBData[indexAdrFactLoc].Text + "' "
					+ ", `TVA` = '" + TBData[indexTVA].Text + "' "
					+ ", `TypeSociete` = '" + TBData[indexTypeSoc].Text + "' "
					+ ", `NomSociete` = '" + TBData[indexNomSoc].Text + "' "

					+ ",    AdrFactPays='" + TBData[indexPays].Text + "' "
					+ ", IDCliParrain='" + ((myCBItem)CBData[indexParrain].SelectedItem).getID () + "' "

					+ "WHERE `CLIENT`.`ID` = '" + DBIDClient + "'  ;";

				bool TestQuery = SQLQuery.FnExecUpdateQuery (Query);
				if (TestQuery) {
					if (showPopupOK) {
						MessageBox.Show ( "Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					return true;
				} // END IF
				else {
					MessageBox.Show ( "Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				} // END ELSE
			} // END ELSE 
		} // END FnSaveClient METHOD

		/// <summary>
		/// Saves with a confirmation popup, then refreshes: an updated client is reloaded, and
		/// after an insert the form is cleared for the next one.
		/// </summary>
		private void TSBSave_Click(object sender, EventArgs e) {

			// Same emptiness check as TSBClose_Click, including the cleanup of each filled text
			// box.
			Boolean isEmpty = true;
			foreach (Control ItemControl in TLPData.Controls) {
				if (ItemControl.GetType().Name == "myTextBox" && ItemControl.Text != "") {
					((myTextBox)ItemControl).Text = TransformToSQLCompatible.RemoveWrongChar (((myTextBox)ItemControl).Text);

					isEmpty = false;
				} // END IF
			} // END FOREACH

			if (!isEmpty) {
				if (FnSaveClient(true)) {
					refreshView();
				} // END IF
			} // END IF
			else {
				// Shown when every text box is empty; nothing is saved.
				MessageBox.Show ( "Le client n'a pas pu être supprimé\r\nVeuillez compléter les champs", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			} // END ELSE
		} // END TSBSave_Click EVENT

		/// <summary>
		/// Soft delete: sets Active to 0 instead of removing the row, so the client drops out of
		/// the active lists and the sponsor combo box.
		/// </summary>
		private void TSBDelete_Click(object sender, EventArgs e) {

			if (DBIDClient == "") {
				return;
			}

			DialogResult DiagResult = MessageBox.Show ( "Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (DiagResult == DialogResult.Yes) {

				bool TestQuery 
					= SQLQuery.FnExecUpdateQuery (
						"UPDATE `CLIENT` SET `Active` = '0' WHERE `CLIENT`.`ID`='" + DBIDClient + "';");
				if (TestQuery) {
					MessageBox.Show ( "Client supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				} // END IF


				else {
					MessageBox.Show ( "Le client n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				} // END ELSE
				// The form closes after either message, whether or not the update succeeded.
				Close ();

			} // END IF
		} // END TSBDelete_Click METHOD

		/// <summary>
		/// Writes the quote listing to a file named with a timestamp in the startup folder; the
		/// toolbar button is hidden in the designer.
		/// </summary>
		private void TSBExcel_Click(object sender, EventArgs e) {
			// EXPORT IN XLS
			string Dir = Application.StartupPath;
			// "hh" is a 12-hour hour, so for example 01:05 and 13:05 give the same time part.
			string NameOffile = DateTime.Now.ToString ("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
			string ContentListing = FnGenerateListingListDevis();
			bool ExportToText = false;
			bool ExportToExcel = true;
			int IndexStartOfSeveralLines = 2;
			bool RemoveEmpyCellFromLine6 = true;
			// The object is created only for what its constructor does; the instance is not kept.
			new TransformToExcel (
				Dir, NameOffile,
				ContentListing,
				ExportToText, ExportToExcel, IndexStartOfSeveralLines, RemoveEmpyCellFromLine6
			);
		} // END TSBExcel_Click METHOD

		// MET EN TEXT TOUS LES DEVIS DU CLIENT
		private string FnGenerateListingListDevis()
		{

			// Builds a fixed-width text listing of the visible quote columns: a title, a header
			// line and one line per row.
			string Receipt = string.Empty;
			Label LabelTmp = null;
			string ColumnName = string.Empty;

			LabelTmp = new Label ();
			LabelTmp.Text = "\r\n\r\nListe des Devis";
			Receipt += LabelTmp.Text;
			// The label serves only as text holder; its text has 4 newline characters plus 15
			// letters, so 19 dashes plus the 8 fixed ones give 27.
			Receipt += "\r\n--------" + "".PadRight (LabelTmp.Text.Length, '-');;


			for (int i = 0; i < DGVListObjDevis.Rows.Count; i++) {

				Receipt += "\r\n";

				// SI S IS == 0, ON RECUPERE L'HEADER
				for (int j = 1; i == 0 && j < DGVListObjDevis.Columns.Count; j++) {
					// ON ENLEVE LES COLONES INUTILES
					if (DGVListObjDevis.Columns [j].Visible) {
						// Headers are collected only while i is 0, from column 1 on and only for
						// visible ones; colons become spaces so the " : " separators stay
						// unambiguous.
						ColumnName += DGVListObjDevis.Columns [j].HeaderText.Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}

				if (i == 0) {
					Receipt += "\r\n";
					Receipt = Receipt + ColumnName + "\r\n";
					// Underlines the header with as many dashes as the header line is long; each
					// column takes 27 + 3 = 30 characters.
					Receipt = Receipt + "-".PadRight (ColumnName.Length, '-') + "\r\n";
				} // END IF
				// AFFICHE LE CONTENU
				for (int j = 1; j < DGVListObjDevis.Columns.Count; j++) {
					if (DGVListObjDevis.Columns [j].Visible) {
						// Each visible cell is padded to 27 characters followed by " : ";
						// Convert.ToString turns a null value into an empty string. With no rows,
						// only the title is returned.
						Receipt = Receipt + Convert.ToString(DGVListObjDevis.Rows [i].Cells [j].Value).Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}
			} // END FOR

			return Receipt;

		} // END FnGenerateListing METHOD


		/// <summary>
		/// Same layout as FnGenerateListingListDevis, applied to the site address grid, including
		/// the visible "Carte" button column.
		/// </summary>
		private string FnGenerateListingListAdresseChanstiers()
		{

			string Receipt = string.Empty;
			Label LabelTmp = null;
			string ColumnName = string.Empty;

			LabelTmp = new Label ();
			LabelTmp.Text = "\r\n\r\nListe des Chantiers";
			Receipt += LabelTmp.Text;
			// Title text of 4 newline characters plus 19 letters gives 23 dashes, plus the 8 fixed
			// ones.
			Receipt += "\r\n--------" + "".PadRight (LabelTmp.Text.Length, '-');;


			for (int i = 0; i < DGVCAddrChantier.Rows.Count; i++) {

				Receipt += "\r\n";

				// SI S IS == 0, ON RECUPERE L'HEADER
				for (int j = 1; i == 0 && j < DGVCAddrChantier.Columns.Count; j++) {
					// ON ENLEVE LES COLONES INUTILES
					if (DGVCAddrChantier.Columns [j].Visible) {
						ColumnName += DGVCAddrChantier.Columns [j].HeaderText.Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}

				if (i == 0) {
					Receipt += "\r\n";
					Receipt = Receipt + ColumnName + "\r\n";
					Receipt = Receipt + "-".PadRight (ColumnName.Length, '-') + "\r\n";
				} // END IF
				// AFFICHE LE CONTENU
				for (int j = 1; j < DGVCAddrChantier.Columns.Count; j++) {
					if (DGVCAddrChantier.Columns [j].Visible) {
						Receipt = Receipt + Convert.ToString(DGVCAddrChantier.Rows [i].Cells [j].Value).Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}
			} // END FOR

			return Receipt;

		} // END FnGenerateListing METHOD

		/// <summary>
		/// Same layout as FnGenerateListingListDevis, applied to the invoice grid; its first three
		/// ID columns are hidden and left out.
		/// </summary>
		private string FnGenerateListingListFacture()
		{

			string Receipt = string.Empty;
			Label LabelTmp = null;
			string ColumnName = string.Empty;

			LabelTmp = new Label ();
			LabelTmp.Text = "\r\n\r\nListe des Factures";
			Receipt += LabelTmp.Text;
			// Title text of 4 newline characters plus 18 letters gives 22 dashes, plus the 8 fixed
			// ones.
			Receipt += "\r\n--------" + "".PadRight (LabelTmp.Text.Length, '-');;


			for (int i = 0; i < DGVListObjFacture.Rows.Count; i++) {

				Receipt += "\r\n";

				// SI S IS == 0, ON RECUPERE L'HEADER
				for (int j = 1; i == 0 && j < DGVListObjFacture.Columns.Count; j++) {
					// ON ENLEVE LES COLONES INUTILES
					if (DGVListObjFacture.Columns [j].Visible) {
						ColumnName += DGVListObjFacture.Columns [j].HeaderText.Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}

				if (i == 0) {
					Receipt += "\r\n";
					Receipt = Receipt + ColumnName + "\r\n";
					Receipt = Receipt + "-".PadRight (ColumnName.Length, '-') + "\r\n";
				} // END IF
				// AFFICHE LE CONTENU
				for (int j = 1; j < DGVListObjFacture.Columns.Count; j++) {
					if (DGVListObjFacture.Columns [j].Visible) {
						Receipt = Receipt + Convert.ToString(DGVListObjFacture.Rows [i].Cells [j].Value).Replace(":", " ").PadRight (27) + " : ";
					} // END IF
				}
			} // END FOR

			return Receipt;

		} // END FnGenerateListing METHOD

		/// <summary>
		/// Shows the whole client sheet, fields and the three lists, in a modal FrmListing.
		/// </summary>
		private void TSBPrint_Click(object sender, EventArgs e) {

			string Result = FnGenerateListingFiche ();
			FrmListing fiche = new FrmListing (Result, false);
			fiche.ShowDialog ();

		} // END TSBPrint_Click EVENT


		/// <summary>
		/// Walks the field grid in creation order, so each label is followed by its input, and
		/// writes "Label : value" lines, then appends the quote, invoice and address listings.
		/// </summary>
		private string FnGenerateListingFiche()
		{

			string Receipt = string.Empty;
			string TmpColumnName = string.Empty;

			Receipt += "Fiche Client ";
			Receipt += "\r\n--------" + "".PadRight ("Fiche Client ".Length, '-');

			// COLLE CURRENT Client (aucune action spécifique a prévoir)
			foreach (Control ItemControl in TLPData.Controls) {
				// Skips the ID pair and any hidden control, so hidden columns such as IDClient and
				// Active are left out.
				if (ItemControl != LBLData[0] && ItemControl != TBData[0] && ItemControl.Visible) {

					// SI CEST UN LABEL, On affiche, sans saut de ligne après (car la valeur est collée)
					if (ItemControl.GetType ().Name.ToString () == "myLabel" && ItemControl.Text != "") {
						// Starts a new line with the label padded to 40 characters and remembers
						// it to compare with the value.
						Receipt += "\r\n"  + ItemControl.Text.PadRight (40);
						TmpColumnName = ItemControl.Text;
					} // END if
					// SI C'EST UN CHECKBOX, ON SAUTE A LA LIGNE!!

					else if (ItemControl.GetType().Name == "myCheckBox" || ItemControl.GetType().Name == "CheckBox") {
						Receipt += "\r\n" + ItemControl.Text.PadRight (25) + " : ";
						if (((CheckBox)ItemControl).Checked) {
							Receipt += "OUI";
						} // END IF
						else {
							Receipt += "NON";
						} // END ELSE


							
					}  // END ELSE IF
					// SI C'EST UNE VALEUR QUELCONQUE HORS BUTTON, collé a LABEL! pas de saut de ligne
					else if (ItemControl.GetType ().Name.ToString () != "Button" && ItemControl.Text != "") {
						// The separator is written even when the checks below then drop the value.
						Receipt += " : ";
						// SI ANCIEN NOM != Nouveau ET LA VALEUR != 2999.. ON EVITE LES DONNEES null
						if (TmpColumnName != ItemControl.Text 
							&& !ItemControl.Text.Contains ("2999") && ItemControl.Text != "0,00") { 
							// DECOUPE LA PARTIE DE SI: OUI
							string tmp = string.Empty;
							// Keeps only what follows the first ':' and joins the pieces with
							// spaces; for example "A:B:C" becomes "B C ". This trims prefixes such
							// as a combo box's padded company name.
							if (ItemControl.Text.Contains (":")) {
								for (int i = 1; i < ItemControl.Text.Split (':').Count (); i++) {
									tmp += ItemControl.Text.Split (':') [i] + " ";
								} // END FOR
							} // END IF
							else {
								tmp = ItemControl.Text;
							} // END ELSE
							if (tmp != TmpColumnName) {
								Receipt += tmp;
							} // END IF
						} // END IF
					} // END ELSE IF
				} // END IF
			} // END FOREACH

			// Order of the printed sections: quotes, invoices, then site addresses.
			Receipt += FnGenerateListingListDevis ();
			Receipt += FnGenerateListingListFacture ();
			Receipt += FnGenerateListingListAdresseChanstiers ();

			return Receipt;

		} // END FnGenerateListing METHOD
		/// <summary>
		/// Creating a quote needs a saved client, so a new client gets no action.
		/// </summary>
		private void BTAddDevis_Click(object sender, EventArgs e)
		{
			if(DBIDClient == "")
			{
				return;
			} // END IF

			// An empty quote ID opens FrmFicheDevis for a new quote of this client.
			FrmFicheDevis fiche = new FrmFicheDevis(DBIDClient,"");
			fiche.ShowDialog();
		} // END BTAddDevis_Click EVENT


		void BTAddFacture_Click(object sender, EventArgs e)
		{
			if(DBIDClient == "")
			{
				return;
			} // END IF

			// Empty quote and invoice IDs open a blank invoice for this client.
			FrmFicheFacture fiche = new FrmFicheFacture(DBIDClient,"","",true);
			fiche.ShowDialog();
		} // END BTAddFacture_Click METHOD

		/// <summary>
		/// Closes without saving.
		/// </summary>
		private void TSBCancel_Click(object sender, EventArgs e) {
			Close ();
		} // END TSBCancel_Click EVENT

		/// <summary>
		/// Needs a saved client; new clients get no action.
		/// </summary>
		private void BTAddAdrChantier_Click(object sender, EventArgs e) {
			if (DBIDClient == "") {
				return;
			} // END IF

			// Saves the current fields through the update branch without a popup before opening
			// the form; the result is not checked, so the form opens either way.
			FnSaveClient(false);
			FrmFicheAdresseChantier fiche = new FrmFicheAdresseChantier ("", DBIDClient);
			fiche.ShowDialog ();
		} // END BTAddAdrChantier_Click EVENT


		/// <summary>
		/// Opens a map for the billing address; works without a saved ID, and empty fields just
		/// leave consecutive '+' in the query.
		/// </summary>
		private void TSMMap_Click (object sender, EventArgs e) {

			// Built like the site address link, from street, number, postal code and locality with
			// spaces turned into '+'.
			string coordonées = "https://www.google.fr/maps/place/"
				+ TBData[indexAdrFactRue].Text.Replace(' ', '+') + "+"
				+ TBData[indexAdrFactNo].Text.Replace(' ', '+') + "+"
				+ TBData[indexAdrFactCP].Text.Replace(' ', '+') + "+"
				+ TBData[indexAdrFactLoc].Text.Replace(' ', '+');

			OuvertureMgr.FnOuvrir(coordonées);

		} // END TSMMap_Click METHOD

		/// <summary>
		/// Needs a saved client; opens a blank FrmFicheFactureWithoutDevis for this client.
		/// </summary>
		void BTAddFactureWithoutDevis_Click(object sender, System.EventArgs e)
		{
			if(DBIDClient == "")
			{
				return;
			} // END IF

			FrmFicheFactureWithoutDevis fiche = new FrmFicheFactureWithoutDevis(DBIDClient,"","",true);
			fiche.ShowDialog();
		}


		#endregion
    } // END FrmFicheClient CLASS
} // END ValvoTo NAMESPACE
