/*
 * Lets the user edit the units stored in the table named at construction. FnFillTableUnits reads
 * the units from UniteMgr as one string, clears the grid and rebuilds it: an add row first, then
 * one row per unit with a text box and Save and Delete buttons. The click handlers pass a button's
 * unit id to UniteMgr, and every success rebuilds the grid from a fresh read.
 */
using System;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmUnitesMat : Form
    {
        private myTextBox TBAdd;
        private myButton BTAdd;
        private static int MaxTxtBox = 99;
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myButton[] BTDelete = new myButton[MaxTxtBox];
        private myButton[] BTSave = new myButton[MaxTxtBox];

        /// <summary>
        /// Table name passed to every UniteMgr call.
        /// </summary>
        string myTable;

        public FrmUnitesMat(string myTable)
        {
            InitializeComponent();

            this.myTable = myTable;

            FnFillTableUnits();
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FnFillTableUnits()
        {
            // Drop the previous rows so the rebuilt grid replaces them.
            TLPUnites.Controls.Clear();

            string unites = UniteMgr.getUnites(myTable); ;

            string aS = unites;
            string a = ";";
            // Counts the ';' separators; each unit is an "id|text" entry followed by ';', so
            // "3|kg;5|m;" gives 2 rows.
            int nbTotUnit = (aS.Length - aS.Replace(a, "").Length) / a.Length;

            // Leave fires when focus moves to BTAdd, so the new text is cleaned before the insert.
            TBAdd = new myTextBox();
            TBAdd.Leave += TBData_Leave;
            TBAdd.Text = "Nouveau";

            TLPUnites.Controls.Add(TBAdd);

            BTAdd = new myButton();
            BTAdd.Click += FrmUnitesMat_Add_Click;
            BTAdd.Text = "Ajouter";

            TLPUnites.Controls.Add(BTAdd);
            // Spans the Save and Delete columns so unit rows start on the next grid row.
            TLPUnites.SetColumnSpan(BTAdd, 2);

            for (int i = 0; i < nbTotUnit; i++)
            {
                // Field 0 of an entry is the unit id, field 1 its displayed name.
                TBData[i] = new myTextBox(i, unites.Split(';')[i].Split('|')[0]);
                TBData[i].Text = unites.Split(';')[i].Split('|')[1];
                TBData[i].Leave += TBData_Leave;
                TBData[i].Dock = DockStyle.Fill;

                BTSave[i] = new myButton(Int32.Parse(unites.Split(';')[i].Split('|')[0]));
                BTSave[i].Text = "Enregistrer";
                BTSave[i].Click += FrmUnitesMat_Save_Click;
                // Row index lets the Save handler find this row's text box.
                BTSave[i].index = i;

                BTDelete[i] = new myButton(Int32.Parse((unites.Split(';')[i].Split('|')[0])));
                BTDelete[i].Text = "Supprimer";
                BTDelete[i].Click += FrmUnitesMat_Delete_Click;
                BTDelete[i].index = i;

                TLPUnites.Controls.Add(TBData[i]);
                TLPUnites.Controls.Add(BTSave[i]);
                TLPUnites.Controls.Add(BTDelete[i]);
            }
        }

        private void FrmUnitesMat_Add_Click(object sender, EventArgs e)
        {
            if (UniteMgr.insertUnite(TBAdd.Text, myTable))
                FnFillTableUnits();
            else
                MessageBox.Show("Erreur durant l'ajout\r\nL'unité doit être unique.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void FrmUnitesMat_Delete_Click(object sender, EventArgs e)
        {
            DialogResult Answer = MessageBox.Show("Confirmer la suppression ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (Answer == System.Windows.Forms.DialogResult.Yes)
            {
                // A false result is reported as the unit still being used by a component.
                if (UniteMgr.deleteUnite(((myButton)sender).ID, myTable))
                    FnFillTableUnits();
                else
                    MessageBox.Show("Erreur durant la suppression\r\nL'unité est utilisée par un composant.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void FrmUnitesMat_Save_Click(object sender, EventArgs e)
        {
            if (UniteMgr.saveUnite(((myButton)sender).ID, TBData[((myButton)sender).index].Text, myTable))
                FnFillTableUnits();
            else
                MessageBox.Show("Erreur durant la modification", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }
    }
}
