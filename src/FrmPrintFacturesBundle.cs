/*
 * Lists a chosen quarter's invoices and prints them one at a time or all together. The year
 * picker, the quarter combo and the list button all call FnListFactures, which rebuilds a label
 * and an "Afficher" button for each invoice. The button list kept here is the only source of
 * invoice IDs for both batch print buttons, so those buttons work on whatever was listed most
 * recently.
 */
using System;
using System.Collections.Generic;
using Novacode;

using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmPrintFacturesBundle : Form
    {
        /// <summary>
        /// One button per invoice in the last listing; each button's ID is the invoice ID used for
        /// single and batch printing.
        /// </summary>
        private List<myButton> btShowFactures = new List<myButton>();

        private List<myLabel> lblFactures = new List<myLabel>();

        public FrmPrintFacturesBundle()
        {
            InitializeComponent();
        }

        private void FrmPrintFacturesBundle_Load(object sender, System.EventArgs e)
        {
            // Maps the current month to its quarter, for example May gives (5 - 1) / 3 + 1 = 2 and
            // December gives 4.
            CBQuarter.Text = ((DateTime.Now.Month - 1) / 3 + 1).ToString();

            dtpYear.Format = DateTimePickerFormat.Custom;
            dtpYear.CustomFormat = "yyyy";
            dtpYear.ShowUpDown = true;
            // Setting the quarter text and this value can raise the change handlers wired in the
            // designer, so the invoice list may already be filled when loading ends.
            dtpYear.Value = DateTime.Now;
        }

        private void FnListFactures()
        {
            TLPListingFactures.Controls.Clear();

            btShowFactures.Clear();
            string facturesList = FactureMgr.getFacturesForQuarterAndYear(this.CBQuarter.Text, this.dtpYear.Value.ToString("yyyy"));

            // Counts the ';' separators, for example "12|A;13|B;" gives 2, so every entry is
            // expected to end with ';'.
            int factureCount = (facturesList.Length - facturesList.Replace(";", "").Length) / ";".Length;
            for (int index = 0; index < factureCount; ++index)
            {
                string[] factures = facturesList.Split(';');
                // Each entry has the form id|text; field 0 must parse as an int or int.Parse
                // throws.
                string[] factureFields = factures[index].Split('|');
                string factureId = factureFields[0];
                lblFactures.Add(new myLabel(int.Parse(factureId), factures[index].Split('|')[1]));
                // Adding the label and then the button fills the panel's two columns in pairs,
                // with the label in the wide column and the button in the narrow one.
                TLPListingFactures.Controls.Add(lblFactures[lblFactures.Count - 1]);

                btShowFactures.Add(new myButton(int.Parse(factures[index].Split('|')[0]), "", "Afficher"));
                btShowFactures[btShowFactures.Count - 1].Click += FrmPrintFacturesBundle_Click;
                TLPListingFactures.Controls.Add(btShowFactures[btShowFactures.Count - 1]);
            }
            // Both print buttons are enabled after any listing, even one with no invoices.
            BTPrintWord.Enabled = true;
            BTDirectPrint.Enabled = true;
        }

        private void BTGO_Click(object sender, System.EventArgs e)
        {
            FnListFactures();
        }

        private void FrmPrintFacturesBundle_Click(object sender, System.EventArgs e)
        {
            // Prints only the invoice whose button was clicked, using the same arguments as the
            // Word batch.
            docxMgr.generateDocxForFacture(FactureGenerator.getFacture(((myButton)sender).ID.ToString()), true, CKBPrintHeader.Checked);
        }

        private void TSBClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void BTPrintWord_Click(object sender, System.EventArgs e)
        {
            foreach (myButton myButton in btShowFactures)
            {
                docxMgr.generateDocxForFacture(FactureGenerator.getFacture(myButton.ID.ToString()), true, CKBPrintHeader.Checked);
                // Waits five seconds before generating the next invoice.
                System.Threading.Thread.Sleep(5000);
            }
        }

        private void BTDirectPrint_Click(object sender, System.EventArgs e)
        {
            foreach (myButton myButton in btShowFactures)
            {
                // Uses different trailing flags from the Word path and also waits five seconds
                // between invoices.
                docxMgr.generateDocxForFacture(FactureGenerator.getFacture(myButton.ID.ToString()), false, CKBPrintHeader.Checked, true, false);
                System.Threading.Thread.Sleep(5000);
            }
        }

        private void CBQuarter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            FnListFactures();
        }

        private void dtpYear_ValueChanged(object sender, System.EventArgs e)
        {
            FnListFactures();
        }
    }
}
