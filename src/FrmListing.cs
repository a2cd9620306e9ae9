/*
 * Shows a plain-text listing in a text box and lets the user print it or export it to Excel from
 * toolbar buttons. Each constructor stores the listing and a landscape flag. The Load handler then
 * copies the listing into the text box, turning True/False into OUI/NON, and in direct-print mode
 * it prints at once to the default printer and closes. FnPrint builds a reader over the text box
 * and starts a print job whose PrintPage handler consumes that reader line by line. The three
 * Excel handlers pass the same text and a time-stamped file name to TransformToExcel with
 * different flag combinations.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ValvoTo
{
    public partial class FrmListing : Form
    {
        /// <summary>
        /// Raw listing passed to a constructor; Load copies it into TBListing, and every print and
        /// export reads the text box afterwards.
        /// </summary>
        private string strListing;
        /// <summary>
        /// Created by FnPrint before Print is called and read by the PrintPage handler, so it must
        /// exist before the job fires.
        /// </summary>
        private System.IO.StringReader myReader;
        private bool PrintLandscape;
        /// <summary>
        /// When true, Load prints straight to the default printer without a dialog and then closes
        /// the form.
        /// </summary>
        private bool DirectPrint;
        private bool SendEMail;
        private string PPLMail = String.Empty;

        public FrmListing()
        {
        }

        public FrmListing(string strListing, bool PrintLandscape)
        {
            InitializeComponent();
            this.strListing = strListing;
            this.PrintLandscape = PrintLandscape;
            this.DirectPrint = false;
        }
        public FrmListing(string strListing, bool PrintLandscape, string PPLMail)
        {
            InitializeComponent();
            this.strListing = strListing;
            this.PrintLandscape = PrintLandscape;
            this.DirectPrint = false;
            this.PPLMail = PPLMail;
            this.SendEMail = true;
        }
        public FrmListing(string strListing, bool PrintLandscape, bool DirectPrint)
        {
            InitializeComponent();
            this.strListing = strListing;
            this.PrintLandscape = PrintLandscape;
            this.DirectPrint = DirectPrint;
        }

        private void FrmListing_Load(object sender, EventArgs e)
        {
            // The replacements run on the whole string, so True or False inside longer words also
            // becomes OUI or NON.
            this.TBListing.Text = this.strListing
                                    .Replace("True", "OUI")
                                    .Replace("False", "NON");
            if (this.DirectPrint)
            {
                this.FnPrint(this.TBListing.Text);
                // In direct-print mode the form closes inside Load, right after printing.
                this.Close();
            }
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            FnPrint(this.TBListing.Text);
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FnFillCBSort()
        {
            this.TSCBSort.Items.Add("Date et heure");
            this.TSCBSort.Items.Add("Point de vente, Poste, Date et Heure");
            // Selecting index 0 makes date and time the default choice shown.
            this.TSCBSort.SelectedIndex = 0;
        }

        public void FnPrint(string tmpStr)
        {
            PrintDocument myPrintDocument = new PrintDocument();
            System.Windows.Forms.PrintDialog myPrintDialog = new PrintDialog();
            myPrintDialog.Document = myPrintDocument;
            myPrintDocument.PrintPage += new PrintPageEventHandler
               (this.myPrintDocument_PrintPage);

            // Rebuilt for each job because reading leaves it at the end of the text; it reads the
            // current text box content.
            myReader = new System.IO.StringReader(this.TBListing.Text);

            if (!this.DirectPrint)
            {
                if (myPrintDialog.ShowDialog() == DialogResult.OK)
                {
                    myPrintDocument.Print();
                }
            }
            else
                try
                {
                    // Without a dialog the job goes to the default printer, and a failure is shown
                    // in a message box rather than thrown.
                    myPrintDocument.Print();
                }
                catch(Exception exc)
                {
                    MessageBox.Show("L'imprimante par défaut est indisponible\r\n" + exc , "Erreur"
                    , MessageBoxButtons.OK ,
                           MessageBoxIcon.Stop
                                    );
                }
        }

        private void myPrintDocument_PrintPage
                (System.Object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Despite its name, this value is used below as the point size of printFontBig.
            float linesPerPage = 10;
            float fontSize = 11;
            //On contruit les objets fonte et crayons maintenant pour ne pas 
            //à avoir à les reconstruire à chaque ligne de texte
            System.Drawing.Font printFontBig = new System.Drawing.Font
                ("Courier New", linesPerPage, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, (byte)0);
            System.Drawing.Font printFont = new System.Drawing.Font
                ("Courier New", fontSize, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, (byte)0);

            System.Drawing.Graphics g = e.Graphics;


            System.String line = "empty";
            float yPos = 0;

            float leftMargin = 30;
            float topMargin = 10;


            //Imprime chaque ligne du fichier.
            for (int count = 0; count < this.TBListing.Lines.Length; count++)
            {
                line = myReader.ReadLine();

                // Each row sits one font height below the previous one, starting 11 units down:
                // with a height of 16, row 3 lands at 1 + 10 + 48 = 59.
                yPos = 1 + topMargin + (printFontBig.GetHeight
                        (e.Graphics) * count);
                g.DrawString(line, printFontBig, Brushes.Black
                        , leftMargin, yPos, new StringFormat());
            }

            //limité à une page
            e.HasMorePages = false;
        }

        private void TSBExcel_Click(object sender, EventArgs e)
        {
            string tmpDir = System.Windows.Forms.Application.StartupPath;
            // hh is the 12-hour clock, so 14:05 and 02:05 both yield 02-05 in the name.
            string tmpDate = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_");
            string tmpFilename = tmpDate + "Listing";
            string tmpTxt = this.TBListing.Text;

            bool WithOpenXLS = false;
            bool SaveXLS = true;
            // Called with WithOpenXLS false and SaveXLS true; the instance is not kept, so any
            // work happens in its constructor.
            new TransformToExcel
                (tmpDir, tmpFilename, tmpTxt, WithOpenXLS, SaveXLS,
                2, this.PrintLandscape);

        }

        private void TSBPrintExcel_Click(object sender, EventArgs e)
        {
            string tmpDir = System.Windows.Forms.Application.StartupPath; ;
            string tmpDate = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_");
            string tmpFilename = tmpDate + "Listing";
            string tmpTxt = this.TBListing.Text;

            bool WithOpenXLS = true;
            bool SaveXLS = false;
            // Same call with the flags swapped: WithOpenXLS true and SaveXLS false.
            new TransformToExcel
                (tmpDir, tmpFilename, tmpTxt, WithOpenXLS, SaveXLS,
                2, this.PrintLandscape);

        }

        private void TSBMail_Click(object sender, EventArgs e)
        {
        }

        private void TSBMailXLS_Click(object sender, EventArgs e)
        {
            string tmpDir = System.Windows.Forms.Application.StartupPath;
            string tmpDate = DateTime.Now.ToString("yyyy-MM-dd_hh-mm_");
            string tmpFilename = tmpDate + "Listing";
            string tmpTxt = this.TBListing.Text;

            bool WithOpenXLS = false;
            bool SaveXLS = false;
            bool SaveXLSinDir = true;
            // Here the last argument is SaveXLSinDir, in the position where the other two handlers
            // pass the orientation flag.
            new TransformToExcel
                (tmpDir, tmpFilename, tmpTxt, WithOpenXLS, SaveXLS,
                2, SaveXLSinDir);

            // The attachment path is StartupPath\data\xls\ plus the same time-stamped name, so it
            // matches the workbook only because both calls use this one tmpFilename.
            new CreateEMail(tmpFilename  + ".xls",
                System.IO.Path.Combine(tmpDir + "\\data\\xls\\",tmpFilename  + ".xls"));

        }

    }
}
