/*
 * Lets the user reorder the posts and options of one quote and writes the new order back to the
 * database. The constructor reads the rows from XML into two lists that share indexes:
 * listPostesOptions (ID and type) and the list box items (display text). FnMove shifts an entry by
 * one place in both lists at once, and FnSave writes positions 1 to n to DEVIS_POSTE or
 * DEVIS_OPTION according to each type. Save closes with DialogResult.OK only when every update
 * succeeded; Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace ValvoTo
{
    /// <summary>
    /// Change l'ordre des postes et des options d'un devis (PosteOptionOrdre), ordre que suivent
    /// la fiche devis et les documents générés. Postes et options forment une seule liste.
    /// </summary>
    public partial class FrmReOrderPostesOptions : Form
    {
        private string DBIDDevis = "";

        // ID et type (POSTE ou OPTION) de chaque ligne de la liste, dans l'ordre affiché
        private List<string[]> listPostesOptions = new List<string[]>();

        public FrmReOrderPostesOptions(string DBIDDevis)
        {
            InitializeComponent();

            this.DBIDDevis = DBIDDevis;

            FnLoadPostesOptions();
        }

        private void FnLoadPostesOptions()
        {
            string response = DevisMgr.getListPostesAndNamePerDevisOrder(DBIDDevis);
            // Every "null" text is removed from the XML before parsing, so fields returned as null
            // are read as empty.
            response = response.Replace("null", "");

            XmlReader xmlData = XmlReader.Create(new System.IO.StringReader(response));
            DataSet ds = new DataSet();
            ds.ReadXml(xmlData);

            // With no table, both lists stay empty and FnSave has nothing to write.
            if (ds.Tables.Count == 0) return;

            // colonnes: IdPosteOption, Libelle, typePoste, Description, PosteOptionOrdre
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                // Row 0 is the ID and row 2 the type; the box shows "TYPE : label", at the same
                // index as this entry.
                listPostesOptions.Add(new string[] { row[0].ToString(), row[2].ToString() });
                LBPostesOptions.Items.Add(row[2].ToString() + " : " + row[1].ToString());
            }
        }

        /// <summary>
        /// Échange la ligne sélectionnée avec sa voisine (sens -1 monte, +1 descend)
        /// </summary>
        private void FnMove(int sens)
        {
            int index = LBPostesOptions.SelectedIndex;
            int newIndex = index + sens;
            // With nothing selected, index is -1. With 3 items, index 2 and sens +1, newIndex is
            // 3, which is not below 3, so the method returns and nothing moves.
            if (index < 0 || newIndex < 0 || newIndex >= LBPostesOptions.Items.Count) return;

            string[] posteOption = listPostesOptions[index];
            listPostesOptions.RemoveAt(index);
            listPostesOptions.Insert(newIndex, posteOption);

            object item = LBPostesOptions.Items[index];
            LBPostesOptions.Items.RemoveAt(index);
            LBPostesOptions.Items.Insert(newIndex, item);
            // Keeping the moved line selected lets repeated clicks move it step after step.
            LBPostesOptions.SelectedIndex = newIndex;
        }

        private bool FnSave()
        {
            for (int i = 0; i < listPostesOptions.Count; i++)
            {
                // Any type other than "OPTION" is written to DEVIS_POSTE.
                string table = listPostesOptions[i][1] == "OPTION" ? "DEVIS_OPTION" : "DEVIS_POSTE";
                // Positions start at 1, so the first line of the list gets 1.
                string query = "UPDATE `" + table + "` SET `PosteOptionOrdre` = '" + (i + 1) + "' WHERE `" + table + "`.`ID` = '" + SqlText.Escape(listPostesOptions[i][0]) + "' ;";

                // Writing stops at the first failure; rows before it keep their new position.
                if (!SQLQuery.FnExecUpdateQuery(query))
                    return false;
            }
            return true;
        }

        private void BTUp_Click(object sender, EventArgs e)
        {
            FnMove(-1);
        }

        private void BTDown_Click(object sender, EventArgs e)
        {
            FnMove(1);
        }

        private void TSBSave_Click(object sender, EventArgs e)
        {
            if (FnSave())
            {
                // OK tells the caller that the order was saved.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("Erreur durant l'enregistrement de l'ordre", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void TSBCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
