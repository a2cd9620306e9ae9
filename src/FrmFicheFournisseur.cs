/*
 * Shows a supplier record as a grid of label/text-box pairs built at run time from the FOURNISSEUR
 * table's column list, and saves, deletes or prints it. The constructor creates one pair per
 * column, and refreshView fills the boxes by position from a pipe-separated row. FnSaveFournisseur
 * reads them back through fixed index constants, so those constants must match the table's column
 * order. DBIDFournisseur drives every branch: empty means a new supplier, "CLEAR" means a new one
 * was just added and the form must be blanked, and anything else is the ID to load. The quote,
 * invoice and site-address buttons open child dialogs only when an ID is set.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ValvoTo.Objects;
using ValvoTo.Managers;
using System.Diagnostics;

namespace ValvoTo
{
	public partial class FrmFicheFournisseur : Form
	{
		/// <summary>
		/// Record ID of the supplier on show: "" for a new one, "CLEAR" right after a successful
		/// add, otherwise the key used in the SELECT.
		/// </summary>
		string DBIDFournisseur = "";
		/// <summary>
		/// Size of the three control arrays, so at most 99 table columns get a label and text box.
		/// </summary>
		static int MaxTxtBox         =99;
		/// <summary>
		/// Positions of the text boxes in TBData, which follow the column order returned for
		/// FOURNISSEUR; each must match that order or values are read from and saved to the wrong
		/// fields.
		/// </summary>
		static int indexID                = 0;
		static int indexIDFournisseur            = 1;
		static int indexTitre             = 2;
		static int indexNom               = 3;
		static int indexPrenom            = 4;
		static int indexNomSoc            = 5;
		static int indexTypeSoc           = 6;
		static int indexTelephone         = 7;
		static int indexGSM               = 8;
		static int indexEmail             = 9;
		static int indexAdrFactRue        =10;
		static int indexAdrFactNo         =11;
		static int indexAdrFactCP         =12;
		static int indexAdrFactLoc        =13;
		static int indexTVA               =14;
		static int indexActive            =15;
		static int indexPays              =16;
		static int indexTauxTVADefaut     = 17;

		static int indexAddrChantierRue   = 2;
		static int indexAddrChantierNo    = 3;
		static int indexAddrChantierCP    = 4;
		static int indexAddrChantierLoc   = 5;

		/// <summary>
		/// Filled in the constructor in column order; slot i holds the box for column i.
		/// </summary>
		myTextBox[] TBData = new myTextBox[MaxTxtBox];
		myLabel[]   LBLData= new myLabel[MaxTxtBox];

		myComboBox[] CBData= new myComboBox[MaxTxtBox];
		
		public FrmFicheFournisseur(string DBIDFournisseur)
		{
			InitializeComponent();

			this.DBIDFournisseur = DBIDFournisseur;

			// A new supplier has no quotes, invoices or sites yet, so the lower panel with the
			// grids and the Delete button are hidden.
			if (DBIDFournisseur == "")
			{
				this.SCBackground.Panel2Collapsed = true;
				this.SCBackground.Panel2.Hide();
				this.TLPData.ColumnCount = 2;
				TSBDelete.Visible = false;
			}
				
			#region Create Text BOX and Label
			string query = "SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + "FOURNISSEUR" + "';";
			string TColumnName = SQLQuery.FnExecSelectQueryHeader(query);

			// Field count is the number of '|' characters, since each column name is followed by
			// one; a header string "ID|NOM|" gives 2, and Split then yields "ID", "NOM" and a
			// trailing empty entry that is never read.
			int _count2 = TColumnName.Length - TColumnName.Replace("|", "").Length;
			int countFiledInTable = _count2 / "|".Length;
			for (int i = 0; i < countFiledInTable; i++)
			{
				// Each label is added before its text box, so the layout holds label/box pairs in
				// column order; FnGenerateListingFiche relies on that order.
				LBLData[i] = new myLabel()
				{
					Text = TranslateColumnText.getTextForDBColumnName(TColumnName.Split('|')[i])
				};
				TLPData.Controls.Add(LBLData[i]);

				TBData[i] = new myTextBox(i);
				TBData[i].Leave += TBData_Leave;
				TLPData.Controls.Add(TBData[i]);
			}
			// Set after the loop, so the table must have at least indexActive + 1 columns or these
			// slots are still null.
			LBLData[indexID].Visible = TBData[indexID].Visible = false;
			LBLData[indexIDFournisseur].Visible=TBData[indexIDFournisseur].Visible=false;
			LBLData[indexActive].Visible=false;TBData[indexActive].Visible=false;
			
			#endregion
			
		}

		/// <summary>
		/// Strips characters from the box as soon as focus leaves it, so text is already cleaned
		/// before a save builds the record.
		/// </summary>
		void TBData_Leave(object sender, EventArgs e)
		{
			((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
		}

		void FrmFicheFournisseur_Activated(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Three cases on DBIDFournisseur: a real ID reloads the boxes from the database, "CLEAR"
		/// resets the ID to "" and blanks every input, and "" leaves the form as it is.
		/// </summary>
		void refreshView()
		{
			if (DBIDFournisseur != "" && DBIDFournisseur != "CLEAR")
			{
				this.DGVListObjFacture.DataSource = null;
				this.DGVListObjDevis.DataSource = null;
				this.DGVCAddrChantier.DataSource = null;
				DGVCAddrChantier.Columns.Clear();
				DGVListObjDevis.Columns.Clear();
				DGVListObjFacture.Columns.Clear();
				#region Affect Values
				// Backslashes and single quotes are doubled before the ID goes between quotes in
				// the SQL literal; for example, O'B becomes O''B.
				string safeID = DBIDFournisseur.Replace("\\", "\\\\").Replace("'", "''");
				string recordResults = SQLQuery.FnExecSelectQuery("SELECT * FROM FOURNISSEUR WHERE ID='" + safeID + "';",(int)SQLProcess.SQLAction.Select);
				int _count3 = recordResults.Length - recordResults.Replace("|", "").Length;
				int countFiledInTable = _count3 / "|".Length;
				// Values go to the boxes by position, so the SELECT * column order must be the
				// same as the INFORMATION_SCHEMA order used to build them.
				for (int i = 0; i < countFiledInTable; i++)
				{
					TBData[i].Text = recordResults.Split('|')[i];
				}
				#endregion
			}
			else if (DBIDFournisseur == "CLEAR")
			{
				DBIDFournisseur = "";
				this.DGVListObjFacture.DataSource = null;
				this.DGVListObjDevis.DataSource = null;
				this.DGVCAddrChantier.DataSource = null;
				DGVCAddrChantier.Columns.Clear();
				DGVListObjDevis.Columns.Clear();
				DGVListObjFacture.Columns.Clear();
				foreach (Control C1 in TLPData.Controls)
				{
					if (C1 is TextBox)
					{
						((TextBox)C1).Text = null;
					}
					if (C1 is myTextBox)
					{
						((myTextBox)C1).Text = null;
					}
					if (C1 is ComboBox)
					{
						// A combo box goes back to its first item, and only when it has items,
						// because SelectedIndex = 0 on an empty list would throw.
						if (((ComboBox)C1).Items.Count > 0) ((ComboBox)C1).SelectedIndex = 0;
					}
					if (C1 is CheckBox)
					{
						((CheckBox)C1).Checked = false;
					}
					if (C1 is ListBox)
					{
						((ListBox)C1).ClearSelected();
					}
				}
			}
		}

		private void DGVCAddrChantier_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				string getRowID = DGVCAddrChantier.Rows[e.RowIndex].Cells[0].Value.ToString();
				FrmFicheAdresseChantier FFFDevis = new FrmFicheAdresseChantier(getRowID, DBIDFournisseur);
				FFFDevis.ShowDialog();
			}
		}

		private void DGVListObjDevis_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				string getRowID = DGVListObjDevis.Rows[e.RowIndex].Cells[0].Value.ToString();
				FrmFicheDevis FFFDevis = new FrmFicheDevis(DBIDFournisseur,getRowID);
				FFFDevis.ShowDialog();
			}
		}

		private void DGVListObjFacture_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				string getRowIDFacture = DGVListObjFacture.Rows[e.RowIndex].Cells[0].Value.ToString();
				// The invoice's linked quote ID is taken from the column at NoColDevis.IDDevis;
				// its number picks which invoice form opens.
				string getRowIDDevis = DGVListObjFacture.Rows[e.RowIndex].Cells[(int)NoColDevis.IDDevis].Value.ToString();

				string numeroDevis = DevisMgr.getDevisNumeroForID(getRowIDDevis);
				// A number starting with "D", such as "D12", opens the invoice form tied to a
				// quote; any other non-empty number opens the form without a quote; an empty
				// number opens nothing.
				if (numeroDevis.Length > 0 && numeroDevis.Substring(0, 1) == "D")
				{
					FrmFicheFacture FFFDevis = new FrmFicheFacture(DBIDFournisseur,getRowIDDevis, getRowIDFacture,true);
					FFFDevis.ShowDialog();
				}
				else if (numeroDevis.Length > 0)
				{
					FrmFicheFactureWithoutDevis FFF = new FrmFicheFactureWithoutDevis(DBIDFournisseur, getRowIDDevis, getRowIDFacture, true);
					FFF.ShowDialog();
				}
			}
		}

		void FrmFicheFournisseur_Load(object sender, EventArgs e)
		{
			refreshView();
		}
			
		/// <summary>
		/// Saves without a popup and closes only if the save succeeds; when every text box is empty
		/// it closes without saving anything.
		/// </summary>
		void TSBClose_Click(object sender, EventArgs e)
		{
			bool EverythingIsClear = true;
			#region Check if Something is written
			foreach (Control C1 in TLPData.Controls)
			{
				if (C1.GetType().Name == "myTextBox")
				{
					if (((myTextBox)C1).Text != "")
					{
						((myTextBox)C1).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)C1).Text);
						EverythingIsClear = false;
					}
				}
			}
			#endregion
			if (!EverythingIsClear)
			{
				if (FnSaveFournisseur(false))
					Close();
			}
			else
			{
				Close();
			}
		}
		/// <summary>
		/// Builds a supplier from the boxes by named index and inserts it when DBIDFournisseur is
		/// empty, otherwise updates it; returns false after showing an error on failure.
		/// </summary>
		bool FnSaveFournisseur(bool showPopupOK)
		{
			Fournisseur myFournisseurD = FournisseurMgr.GetFournisseur(DBIDFournisseur,
			                                                          TBData[indexIDFournisseur].Text,
			                                                          TBData[indexTitre].Text,
			                                                          TBData[indexNom].Text,
			                                                          TBData[indexPrenom].Text,
			                                                          TBData[indexNomSoc].Text,
			                                                          TBData[indexTypeSoc].Text,
			                                                          TBData[indexTelephone].Text,
			                                                          TBData[indexGSM].Text,
			                                                          TBData[indexEmail].Text,
			                                                          TBData[indexAdrFactRue].Text,
			                                                          TBData[indexAdrFactNo].Text,
			                                                          TBData[indexAdrFactCP].Text,
			                                                          TBData[indexAdrFactLoc].Text,
			                                                          TBData[indexPays].Text,
			                                                          TBData[indexTVA].Text,
			                                                          double.Parse(TBData[indexTauxTVADefaut].Text),
																	  true);
			if (DBIDFournisseur == "")
			{
				// A non-negative return counts as success; a negative one is treated as failure.
				int retAdd = FournisseurMgr.AddNewFournisseur(myFournisseurD);
				if (retAdd >= 0)
				{
					if (showPopupOK) MessageBox.Show("Fournisseur enregistré", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					// Setting "CLEAR" makes the next refreshView blank the form so another
					// supplier can be entered.
					DBIDFournisseur= "CLEAR";
				}
				else
				{
					MessageBox.Show("Le client n'a pas pu être enregistré", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				return true;
			}
			
			bool retUpdate = FournisseurMgr.UpdateFournisseur(myFournisseurD);
			if (retUpdate)
			{
				if (showPopupOK) MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return true;
			}
			else
			{
				MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

		}
		/// <summary>
		/// Same check as TSBClose_Click, but it shows a confirmation popup and then reloads or
		/// clears the form instead of closing.
		/// </summary>
		void TSBSave_Click(object sender, EventArgs e)
		{
			bool EverythingIsClear = true;
			#region Check if Something is written
			foreach (Control C1 in TLPData.Controls)
			{
				if (C1.GetType().Name == "myTextBox")
				{
					if (((myTextBox)C1).Text != "")
					{
						((myTextBox)C1).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)C1).Text);
						EverythingIsClear = false;
					}
				}
			}
			#endregion
			if (!EverythingIsClear)
			{
				if (FnSaveFournisseur(true))
					refreshView();
			}
			else
			{
				MessageBox.Show("Le client n'a pas pu être enregistré\r\nVeuillez compléter les champs", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		void TSBDelete_Click(object sender, EventArgs e)
		{
			if (DBIDFournisseur == "")
				return;
			// Once confirmed, the form closes whether the delete succeeded or not; the message box
			// tells which.
			DialogResult dialogR = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dialogR == System.Windows.Forms.DialogResult.Yes)
			{
				bool retUpdate = FournisseurMgr.deleteFournisseur(DBIDFournisseur);
				if (retUpdate)
				{
					MessageBox.Show("Fournisseur supprimé", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Le Fournisseur n'a pas pu être supprimé", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				Close();
			}
		}

		void TSBExcel_Click(object sender, EventArgs e)
		{
			string XLSDestPath = Application.StartupPath;
			// The file name is the time formatted as "yyyy-MM-dd_hh-mm_" followed by
			// "Fiche_Client", saved in the application's start folder; only the quote list is
			// exported.
			string XLSName = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_") + "Fiche_Client";
			string Content = FnGenerateListingListDevis();
			bool showHisotory = false;
			bool showNewStyle = true;
			bool checkHeader = true;
			new TransformToExcel(XLSDestPath, XLSName, Content, showHisotory, showNewStyle, 2, checkHeader);
		}
		/// <summary>
		/// Renders the quote grid as text: a title, an underline, one header line of visible column
		/// names, then one line per row; column 0 is left out on every line.
		/// </summary>
		string FnGenerateListingListDevis()
		{
			string _tmp = string.Empty;
			string _tmp1 = string.Empty;
			Label myLbl = new Label();
			myLbl.Text = "\r\n\r\nListe des Devis";
			_tmp += myLbl.Text;
			// The underline covers the whole title including its four newline characters, plus 8
			// dashes: "\r\n\r\nListe des Devis" is 19 characters, giving 27 dashes.
			_tmp += "\r\n--------" + "".PadRight(myLbl.Text.Length, '-');

			for (int i = 0; i < DGVListObjDevis.Rows.Count; i++)
			{
				_tmp += "\r\n";
				// The i == 0 test in the loop condition builds the header only once, on the first
				// row; with an empty grid only the title and underline are returned.
				for (int j = 1; i == 0 && j < DGVListObjDevis.Columns.Count; j++)
				{
					if (DGVListObjDevis.Columns[j].Visible)
						_tmp1 += DGVListObjDevis.Columns[j].HeaderText.Replace(':', ' ').PadRight(27) + " : ";
				}
				if (i == 0)
				{
					_tmp += "\r\n";
					_tmp += _tmp1 + "\r\n";
					_tmp += "-".PadRight(_tmp1.Length, '-') + "\r\n";
				}
				for (int j = 1; j < DGVListObjDevis.Columns.Count; j++)
				{
					if (DGVListObjDevis.Columns[j].Visible)
						_tmp += DGVListObjDevis.Rows[i].Cells[j].Value.ToString().Replace(':', ' ').PadRight(27) + " : ";
				}
			}
			return _tmp;
		}
		/// <summary>
		/// Same layout as FnGenerateListingListDevis, applied to the site-address grid.
		/// </summary>
		string FnGenerateListingListAdresseChanstiers()
		{
			string _tmp = string.Empty;
			string _tmp1 = string.Empty;
			Label myLbl = new Label();
			myLbl.Text = "\r\n\r\nListe des Chantiers";
			_tmp += myLbl.Text;
			_tmp += "\r\n--------" + "".PadRight(myLbl.Text.Length, '-');

			for (int i = 0; i < DGVCAddrChantier.Rows.Count; i++)
			{
				_tmp += "\r\n";
				for (int j = 1; i == 0 && j < DGVCAddrChantier.Columns.Count; j++)
				{
					if (DGVCAddrChantier.Columns[j].Visible)
						_tmp1 += DGVCAddrChantier.Columns[j].HeaderText.Replace(':', ' ').PadRight(27) + " : ";
				}
				if (i == 0)
				{
					_tmp += "\r\n";
					_tmp += _tmp1 + "\r\n";
					_tmp += "-".PadRight(_tmp1.Length, '-') + "\r\n";
				}
				for (int j = 1; j < DGVCAddrChantier.Columns.Count; j++)
				{
					if (DGVCAddrChantier.Columns[j].Visible)
						_tmp += DGVCAddrChantier.Rows[i].Cells[j].Value.ToString().Replace(':', ' ').PadRight(27) + " : ";
				}
			}
			return _tmp;
		}
		/// <summary>
		/// Same layout as FnGenerateListingListDevis, applied to the invoice grid.
		/// </summary>
		string FnGenerateListingListFacture()
		{
			string _tmp = string.Empty;
			string _tmp1 = string.Empty;
			Label myLbl = new Label();
			myLbl.Text = "\r\n\r\nListe des Factures";
			_tmp += myLbl.Text;
			_tmp += "\r\n--------" + "".PadRight(myLbl.Text.Length, '-');

			for (int i = 0; i < DGVListObjFacture.Rows.Count; i++)
			{
				_tmp += "\r\n";
				for (int j = 1; i == 0 && j < DGVListObjFacture.Columns.Count; j++)
				{
					if (DGVListObjFacture.Columns[j].Visible)
						_tmp1 += DGVListObjFacture.Columns[j].HeaderText.Replace(':', ' ').PadRight(27) + " : ";
				}
				if (i == 0)
				{
					_tmp += "\r\n";
					_tmp += _tmp1 + "\r\n";
					_tmp += "-".PadRight(_tmp1.Length, '-') + "\r\n";
				}
				for (int j = 1; j < DGVListObjFacture.Columns.Count; j++)
				{
					if (DGVListObjFacture.Columns[j].Visible)
						_tmp += DGVListObjFacture.Rows[i].Cells[j].Value.ToString().Replace(':', ' ').PadRight(27) + " : ";
				}
			}
			return _tmp;
		}

		void TSBPrint_Click(object sender, EventArgs e)
		{
			string textToPrint = FnGenerateListingFiche();
			FrmListing FL = new FrmListing(textToPrint,false);
			FL.ShowDialog();
		}

		/// <summary>
		/// Walks the layout's controls in the order they were added, skipping the ID pair and any
		/// hidden control; a label starts a new line padded to 40 characters, and the control after
		/// it adds " : " and its value.
		/// </summary>
		string FnGenerateListingFiche()
		{
			string _tmp = string.Empty;
			string _tmp5 = string.Empty; //--> Label Old Value
			_tmp += "Fiche Client ";
			_tmp += "\r\n--------" + "".PadRight("Fiche Client ".Length, '-');

			foreach (Control C1 in TLPData.Controls)
			{
				if (!(C1 == LBLData[0] || C1 == TBData[0]))
				{
                    if (Convert.ToBoolean(C1.Visible))
                    {
                        if (C1.GetType().Name.ToString() == "myLabel" && C1.Text != "")
                        {
                            _tmp += "\r\n" + C1.Text.PadRight(40);
                            _tmp5 = C1.Text;
                        }
                        else if (C1.GetType().Name == "myCheckBox" || C1.GetType().Name == "CheckBox")
                        {
                            _tmp += "\r\n" + C1.Text.PadRight(25) + " : ";
                            if (((CheckBox)C1).Checked) _tmp += "OUI";
                            else _tmp += "NON";
                        }
                        else if (C1.GetType().Name.ToString() != "Button" && C1.Text != "")
                        {

                            _tmp += " : ";
                            // A value is left out when it repeats the label, contains "2999" or is
                            // "0,00"; the " : " is still written.
                            if (_tmp5 != C1.Text && !C1.Text.Contains("2999") && C1.Text != "0,00")
                            {
                                string tmpValue = string.Empty;

                                // For a value with colons, only the parts after the first colon
                                // are kept, joined by spaces; "A:B:C" becomes "B C ".
                                if (C1.Text.Contains(':'))
                                {
                                    for (int i = 1; i < C1.Text.Split(':').Count(); i++)
                                        tmpValue += C1.Text.Split(':')[i] + " ";
                                }
                                else tmpValue = C1.Text;

                                if (tmpValue != _tmp5)
                                    _tmp += tmpValue;
                            }
                        }
                    }
				}
			}
			_tmp += FnGenerateListingListDevis();
			_tmp += FnGenerateListingListFacture();
			_tmp += FnGenerateListingListAdresseChanstiers();

			return _tmp;
		}

		void BTAddDevis_Click(object sender, EventArgs e)
		{
			if (DBIDFournisseur == "")
				return;
			FrmFicheDevis FFDevis = new FrmFicheDevis(DBIDFournisseur,"");
			FFDevis.ShowDialog();
		}
		void BTAddFacture_Click(object sender, EventArgs e)
		{
			if (DBIDFournisseur == "")
				return;
			FrmFicheFacture FFFDevis = new FrmFicheFacture(DBIDFournisseur,"","",true);
			FFFDevis.ShowDialog();
		}

		void TSBCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		void BTAddAdrChantier_Click(object sender, EventArgs e)
		{
			if (DBIDFournisseur == "")
				return;
			// Saves the current fields without a popup before the site-address form opens.
			FnSaveFournisseur(false);
			FrmFicheAdresseChantier FFAChantier = new FrmFicheAdresseChantier("",DBIDFournisseur);
			FFAChantier.ShowDialog();
		}

		void TSMMap_Click(object sender, EventArgs e)
		{
			// Street, number, postal code and locality are joined with '+', and their own spaces
			// are also turned into '+'; "Rue Haute" and "12" start the path as "Rue+Haute+12+".
			string url = "https://www.google.fr/maps/place/" +TBData[indexAdrFactRue].Text.Replace(' ', '+') +
																			"+" +TBData[indexAdrFactNo].Text.Replace(' ', '+') + 
																			"+" +TBData[indexAdrFactCP].Text.Replace(' ', '+') + 
																			"+" +TBData[indexAdrFactLoc].Text.Replace(' ', '+');
			// Passing a URL to OuvertureMgr.FnOuvrir opens it in the default browser.
			OuvertureMgr.FnOuvrir(url);
		}

		void BTAddFactureWithoutDevis_Click(object sender, EventArgs e)
		{
			if (DBIDFournisseur == "")
				return;
			FrmFicheFactureWithoutDevis FFF = new FrmFicheFactureWithoutDevis(DBIDFournisseur, "", "", true);
			FFF.ShowDialog();
		}
	}
}
