/*
 * Edits one prestation row, identified by an ID, in a table chosen by the caller. The constructor
 * fills the VAT choices and calls refreshView, which reads quantity, discount, price, VAT and two
 * visibility flags from that row into the controls. Saving writes the control values back to the
 * same row and, for types containing "uniq", also renames the linked MATERIAUX row from the name
 * box. The form closes only when the main update succeeds.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValvoTo
{
    public partial class FrmModifPrestationInDevis : Form
    {
        static int MaxTxtBox = 99 ;

        private string Categ = "";
        private string _CATEG_POSTE = "POSTE";
        private string _CATEG_OPTION = "OPTION";
        private string prestType = "";
        private string prestLibelle = "";
        
        string myTable;
        string DBIDPrest = "";
        myTextBox[] TBData = new myTextBox[MaxTxtBox];
        myLabel[] LBLData = new myLabel[MaxTxtBox];
        string _Type_Prest = "";
        public FrmModifPrestationInDevis(string DBIDPrest,string myTable,string prestType, string prestLibelle)
        {
            InitializeComponent();          
            this.DBIDPrest = DBIDPrest;

            this.prestType = prestType;
            this.prestLibelle = prestLibelle;
            this.myTable = myTable;

            // The name box is editable only for "uniq" types (any case), because FnSave writes the
            // name back only for them.
            if(prestType.ToLower().Contains("uniq"))
            {
                TBPrestName.ReadOnly = false;
            }
           
            // The stored TVA is later put into this drop-down list by its text, so it shows only
            // if it matches one of these strings exactly, such as "5.5".
            if (settingMgr.isForSelreDex())
            {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("21");
            }
            else
            {
                myCBTVA.Items.Add("0");
                myCBTVA.Items.Add("5.5");
                myCBTVA.Items.Add("6");
                myCBTVA.Items.Add("10");
                myCBTVA.Items.Add("20");
                myCBTVA.Items.Add("21");
            }
            refreshView();
        }
        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }
        private void FrmModifPrestationInDevis_Activated(object sender, EventArgs e)
        {
            refreshView();
        }
        private void refreshView()
        {
            String _Query = "";
            _Query = "SELECT Nombre, Reduction, PrixVente, TVA, LibVisibleDevis , PrixVisibleDevis FROM " + myTable + " WHERE ID='" + DBIDPrest + "' ;";
            // The reply is one '|'-separated string whose fields follow the SELECT order: index 0
            // is Nombre and index 5 is PrixVisibleDevis.
            String _Reponse = SQLQuery.FnExecSelectQuery(_Query, 0);
            // '.' becomes ',' before parsing, so "12.50" reads as 12.5 under a comma-decimal
            // culture. Setting a value outside the control's Minimum or Maximum throws.
            NumNombre.Value =   decimal.Parse(_Reponse.Split('|')[0].Replace('.',','));
            NumPCReduc.Value = decimal.Parse(_Reponse.Split('|')[1].Replace('.', ','));
            NumPrix.Value = decimal.Parse(_Reponse.Split('|')[2].Replace('.', ','));
            myCBTVA.Text = _Reponse.Split('|')[3];

            TBPrestName.Text = prestLibelle;
            TBPrestType.Text = prestType;

            CBKLibVisibleDevis.Checked = myBoolParser.Parse(_Reponse.Split('|')[4]);
            CBKPrixVisibleDevis.Checked = myBoolParser.Parse(_Reponse.Split('|')[5]);
        }
        private void FrmModifPrestationInDevis_Load(object sender, EventArgs e)
        {
            
        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// On a failed save the form stays open with the entered values.
        /// </summary>
        private void BTSave_Click(object sender, EventArgs e)
        {
            if (FnSave())
                this.Close();
        }

        private bool FnSave()
        {
            String _Query = "";
            // Decimal values go the opposite way from refreshView, ',' to '.', so 12,5 is stored
            // as "12.5".
            _Query = "UPDATE `" + myTable + "` SET "+
                "`Nombre` = '"+ NumNombre.Value.ToString().Replace(',', '.') + "', "+
                "`Reduction` = '"+ NumPCReduc.Value.ToString().Replace(',', '.') + "', "+
                "`PrixVente` = '" + NumPrix.Value.ToString().Replace(',', '.') + "', " +
                "`TVA` = '" + myCBTVA.Text + "' , " +
                "`LibVisibleDevis` = '" + myBoolParser.Parse(CBKLibVisibleDevis.Checked) + "', " +
                "`PrixVisibleDevis` = '" + myBoolParser.Parse(CBKPrixVisibleDevis.Checked) + "' "+
                "WHERE `" + myTable + "`.`ID` = '" + DBIDPrest + "'";
            if (SQLQuery.FnExecUpdateQuery(_Query))
            {
                // This runs only after the main update succeeded. It looks up the row's
                // IDMateriaux to find which MATERIAUX row to rename.
                if(prestType.ToLower().Contains("uniq"))
                {
                    _Query = "SELECT IDMateriaux FROM `" + myTable + "` WHERE  `" + myTable + "`.`ID` = '" + DBIDPrest + "'";
                    String IDMateriaux = SQLQuery.FnExecSelectIDQuery(_Query);

                    // Backslashes and single quotes are doubled before being embedded in the
                    // quoted value, so l'eau is sent as l''eau. This update's result does not
                    // affect FnSave's return value.
                    _Query = "UPDATE `MATERIAUX` SET `Libelle` = '" + TBPrestName.Text.Replace("\\", "\\\\").Replace("'", "''") + "' WHERE `MATERIAUX`.`ID` = '" + IDMateriaux + "'";
                    SQLQuery.FnExecUpdateQuery(_Query);

                }
                MessageBox.Show("Prestation modifiée", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            else
            {
                MessageBox.Show("La prestation n'a pas pu être modifiée", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
        }
    }
}
