/*
 * Builds a configuration dialog with two tabs whose rows come from the database rather than being
 * fixed in the designer. The Options tab gets one label plus a text box or a NON/OUI combo for
 * each column of GENERAL_SETTINGS. The Textes tab gets one label, text box and reset button for
 * each TEXT_LIBRARY record. The constructor's order matters: the options panel records which
 * positions are combos before FnLoadData fills the values by position. Saving writes every setting
 * in one UPDATE, then the changed texts one by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ValvoTo
{
    public class FrmConfig : Form
    {

        /// <summary>
        /// Caps every control array, so more than 99 settings columns or text records would index
        /// past the end and throw.
        /// </summary>
        private static int MaxTxtBox = 99;
        private myTextBox[] TBData = new myTextBox[MaxTxtBox];
        private myLabel[] LBLData = new myLabel[MaxTxtBox];

        private myTextBox[] TBDataText = new myTextBox[MaxTxtBox];
        private myLabel[] LBLDataText = new myLabel[MaxTxtBox];
        private myButton[] BTDataText = new myButton[MaxTxtBox];

        private myComboBox[] CBData = new myComboBox[MaxTxtBox];

        private string emailAddress;

        private string SocieteName;
        private string TVANumber;
        private string SocieteAddrNo;
        private string SocieteAddrLoc;
        private string SocieteAddrCP;
        private string SocieteAddrCity;
        private string SocieteGSM;
        private string SocieteCptBQ;

        /// <summary>
        /// Set by FnInitPanelOptions to the column position of the matching setting; FnLoadData
        /// compares against these to decide whether a value goes to a combo or a text box.
        /// </summary>
        private int indexPrintCoordDefault;
        private int indexPrintDevisNrOnFacture;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.TableLayoutPanel TLPContainerOptions;
        private System.Windows.Forms.ToolStripButton tsbSave;
        private System.Windows.Forms.ToolStripButton TSBClose;
        private System.Windows.Forms.TabControl tabCtrlMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel TLPContainerTextes;
        private System.Windows.Forms.ToolStripButton TSBHelp;

        public FrmConfig()
        {
            this.InitializeComponent();
            this.FnInitPanelOptions();
            this.FnInitPanelText();
            this.FnLoadData();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a quoted SQL literal,
        /// e.g. O'Brien becomes O''Brien and a\b becomes a\\b; null is returned unchanged.
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            if (value == null)
            {
                return value;
            }
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }
        
        private void FnInitPanelText()
        {
            string listOfAllDBColumnName = SQLQuery.FnExecSelectQuery("SELECT * FROM `TEXT_LIBRARY`");
            // Counts the ';' separators, so each ';'-terminated chunk is one record, e.g.
            // "1|K1|t1;2|K2|t2;" gives 2. Within a record, field 0 is parsed as the id, field 1 is
            // the key and field 2 is the text.
            int count = (listOfAllDBColumnName.Length - listOfAllDBColumnName.Replace(";", "").Length) / ";".Length;
            for (int i = 0; i < count; ++i)
            {
                this.LBLDataText[i] = new myLabel();
                this.LBLDataText[i].Text = TranslateColumnText.getTextForDBColumnName(listOfAllDBColumnName.Split(';')[i].Split('|')[1]);
                this.TLPContainerTextes.Controls.Add(this.LBLDataText[i]);

                // The text box keeps the record id and the column name "TEXTE"; FnSaveTextes uses
                // both to build its UPDATE.
                this.TBDataText[i] = new myTextBox(int.Parse(listOfAllDBColumnName.Split(';')[i].Split('|')[0]), "TEXTE", listOfAllDBColumnName.Split(';')[i].Split('|')[2]);
                this.TBDataText[i].Leave += this.TBData_Leave;
                this.TBDataText[i].Multiline = true;
                this.TBDataText[i].Dock = DockStyle.Fill;
                this.TLPContainerTextes.Controls.Add(this.TBDataText[i]);

                // The button gets the same id as its text box, which is how the click handler
                // finds the box to refill, and field 1 as the key to look up in the backup table.
                this.BTDataText[i] = new myButton(int.Parse(listOfAllDBColumnName.Split(';')[i].Split('|')[0]), listOfAllDBColumnName.Split(';')[i].Split('|')[1], "Réinitialiser");
                this.BTDataText[i].Dock = DockStyle.Fill;
                this.TLPContainerTextes.Controls.Add(this.BTDataText[i]);

                this.BTDataText[i].Click += this.BTDataText_Click;
            }

        }

        private void BTDataText_Click(object sender, EventArgs e)
        {
            // Restores the text stored for this key in TEXT_LIBRARY_BACKUP into the paired box.
            // Nothing is written until the user saves, and only the first box with a matching id
            // is changed.
            int id = ((myButton)sender).ID;
            string dbColumnName = ((myButton)sender).DBColumnName;

            string query = "SELECT TEXTE FROM TEXT_LIBRARY_BACKUP WHERE CLE='" + EscapeSqlValue(dbColumnName) + "' ;";

            string sqlValue = SQLQuery.FnExecSelectQueryOneRecordReturn(query);

            foreach (Control myC in this.TLPContainerTextes.Controls)
            {
                if (myC is myTextBox && ((myTextBox)myC).ID == id)
                {
                    myC.Text = sqlValue;
                    return;
                }
            }
        }

        private void FnInitPanelOptions()
        {
            string tableName = "GENERAL_SETTINGS";

            string listOfAllDBColumnName = SQLQuery.FnExecSelectQueryHeader("SELECT `COLUMN_NAME` FROM `INFORMATION_SCHEMA`.`COLUMNS` WHERE `TABLE_NAME`='" + tableName + "';");            
            // Column names come back as a '|'-terminated list, so the '|' count is the column
            // count, e.g. "A|B|C|" gives 3. Position i is also the control's id and its array
            // slot.
            int count = (listOfAllDBColumnName.Length - listOfAllDBColumnName.Replace("|", "").Length) / "|".Length;
            for (int i = 0; i < count; ++i)
            {
                this.LBLData[i] = new myLabel();
                this.LBLData[i].Text = TranslateColumnText.getTextForDBColumnName(listOfAllDBColumnName.Split('|')[i]);
                this.TLPContainerOptions.Controls.Add(this.LBLData[i]);

                if (listOfAllDBColumnName.Split('|')[i].Contains("PrintCoordDefault"))
                {
                    // Combos store their selected index, so NON saves as 0 and OUI as 1.
                    this.CBData[i] = new myComboBox(i, listOfAllDBColumnName.Split('|')[i]);
                    this.CBData[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.CBData[i].Items.Add("NON");
                    this.CBData[i].Items.Add("OUI");
                    this.indexPrintCoordDefault = i;

                    this.TLPContainerOptions.Controls.Add(this.CBData[i]);
                }
                else if (listOfAllDBColumnName.Split('|')[i].Contains("PrintDevisNrOnFacture"))
                {
                    this.CBData[i] = new myComboBox(i, listOfAllDBColumnName.Split('|')[i]);
                    this.CBData[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                    this.CBData[i].Items.Add("NON");
                    this.CBData[i].Items.Add("OUI");
                    this.indexPrintDevisNrOnFacture = i;
                    
                    this.TLPContainerOptions.Controls.Add(this.CBData[i]);
                }
                else
                {
                    this.TBData[i] = new myTextBox(i, listOfAllDBColumnName.Split('|')[i]);
                    this.TBData[i].Leave += this.TBData_Leave;

                    this.TLPContainerOptions.Controls.Add(this.TBData[i]);
                }

            }

            // Hides the first three settings, which must be text-box columns because only TBData
            // slots are touched. They stay in the panel, so FnSave still writes their loaded
            // values back.
            for (int i=0; i<3; ++i)
            {
                this.TBData[i].Visible = this.LBLData[i].Visible = false;
            }    

        }

        private void FnLoadData()
        {
            // Reads the settings row as one '|'-separated string whose fields must follow the same
            // column order as the names, so field i lands in control i. For a combo, "1" selects
            // OUI.
            string data = SQLQuery.FnExecSelectQuery("SELECT * FROM GENERAL_SETTINGS ;");

            int count = (data.Length - data.Replace("|", "").Length) / "|".Length;
            for (int i = 0; i < count; ++i)
            {
                if (i == this.indexPrintCoordDefault || i == this.indexPrintDevisNrOnFacture)
                {
                    this.CBData[i].SelectedIndex = int.Parse(data.Split('|')[i]);
                }
                else
                {
                    this.TBData[i].Text = data.Split('|')[i];
                }
            }
        }

        private void TSBClose_Click(object sender, EventArgs e)
        {
            // Only the settings are saved here, with no success popup; the form stays open if the
            // UPDATE fails.
            if (this.FnSave(false))
            {
                this.Close();
            }
        }

        private void TBData_Leave(object sender, EventArgs e)
        {
            ((myTextBox)sender).Text = TransformToSQLCompatible.RemoveWrongChar(((myTextBox)sender).Text);
        }

        /// <summary>
        /// Joins one assignment per control in panel order, e.g. two controls give " A ='x' ,  B
        /// ='1'". The UPDATE has no WHERE clause, so it sets every row of GENERAL_SETTINGS. An
        /// error popup always shows on failure; a success popup shows only when requested.
        /// </summary>
        private bool FnSave(bool showPopupOK)
        {
            string updateString = "";
            foreach (Control myC in this.TLPContainerOptions.Controls)
            {
                // Controls are matched by type name, so labels and any other control types add
                // nothing to the SET list.
                if (myC.GetType().Name == "myTextBox")
                {
                    if (updateString == "")
                    {
                        updateString += " ";
                    }
                    else
                    {
                        updateString += " , ";
                    }
                    updateString += " " + ((myTextBox)myC).DBColumnName + " ='" + EscapeSqlValue(((myTextBox)myC).Text) + "'";
                }
                else if (myC.GetType().Name == "myComboBox")
                {
                    if (updateString == "")
                    {
                        updateString += " ";
                    }
                    else
                    {
                        updateString += " , ";
                    }
                    updateString += " " + ((myComboBox)myC).DBColumnName + " ='" + ((myComboBox)myC).SelectedIndex + "'";
                }
            }

            string query = "UPDATE `GENERAL_SETTINGS` SET " + updateString + " ;";

            bool result = SQLQuery.FnExecUpdateQuery(query);

            if (result)
            {
                if (showPopupOK)
                {
                    MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return true;
            }
            else
            {
                MessageBox.Show("Les modifications n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Sends one UPDATE per text box reported as changed, keyed by its record id. It returns
        /// false at the first failed statement, and statements already executed stay applied.
        /// </summary>
        private bool FnSaveTextes(bool showPopupOK)
        {
            bool result = true;

            string query = "";

            foreach (Control myC in this.TLPContainerTextes.Controls)
            {
                if (myC.GetType().Name == "myTextBox" && ((myTextBox)myC).hasChanged())
                {
                    query = "UPDATE `TEXT_LIBRARY` SET " + ((myTextBox)myC).DBColumnName + " ='" + EscapeSqlValue(((myTextBox)myC).Text) + "' WHERE ID='" + ((myTextBox)myC).ID + "' ; ";

                    result = SQLQuery.FnExecUpdateQuery(query);

                    if (!result) { return false; }

                }
            }

            if (result)
            {
                if (showPopupOK)
                {
                    MessageBox.Show("Modifications enregistrées", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                return true;
            }
            else
            {
                MessageBox.Show("Les modifications de texte n'ont pas pu être enregistrées", "Attention", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        private void tsbSave_Click(object sender, EventArgs e)
        {
            // Because && short-circuits, the texts are saved only after the settings succeed. The
            // single success popup comes from the text save, and the form closes only when both
            // succeed.
            if (this.FnSave(false) && this.FnSaveTextes(true))
            {
                this.Close();
            }
        }

        private void TSBHelp_Click(object sender, System.EventArgs e)
        {
            // Switches to the Textes tab first, so the text fields are in view when the modal
            // helper closes.
            tabCtrlMain.SelectedIndex = 1;
            FrmPubliPostageHelper myPubliForm = new FrmPubliPostageHelper();
            myPubliForm.ShowDialog();
        }
        

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Options panel has two columns (label, control) and the Textes panel has three
        /// (label, text, button). Added controls fill cells left to right, and rows beyond the
        /// predefined styles are added as needed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfig));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbSave = new System.Windows.Forms.ToolStripButton();
            this.TSBClose = new System.Windows.Forms.ToolStripButton();
            this.TLPContainerOptions = new System.Windows.Forms.TableLayoutPanel();
            this.tabCtrlMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TLPContainerTextes = new System.Windows.Forms.TableLayoutPanel();
            this.TSBHelp = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.tabCtrlMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbSave,
            this.TSBHelp,
            this.TSBClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(774, 38);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // tsbSave
            // 
            this.tsbSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsbSave.Image = ((System.Drawing.Image)(resources.GetObject("tsbSave.Image")));
            this.tsbSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbSave.Name = "tsbSave";
            this.tsbSave.Size = new System.Drawing.Size(132, 35);
            this.tsbSave.Text = "Enregistrer et Fermer";
            this.tsbSave.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.tsbSave.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.tsbSave.Click += new System.EventHandler(this.tsbSave_Click);
            // 
            // TSBClose
            // 
            this.TSBClose.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBClose.Image = ((System.Drawing.Image)(resources.GetObject("TSBClose.Image")));
            this.TSBClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBClose.Name = "TSBClose";
            this.TSBClose.Size = new System.Drawing.Size(52, 35);
            this.TSBClose.Text = "Fermer";
            this.TSBClose.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBClose.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBClose.Click += new System.EventHandler(this.TSBClose_Click);
            // 
            // TLPContainerOptions
            // 
            this.TLPContainerOptions.AutoScroll = true;
            this.TLPContainerOptions.ColumnCount = 2;
            this.TLPContainerOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPContainerOptions.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPContainerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPContainerOptions.Location = new System.Drawing.Point(3, 3);
            this.TLPContainerOptions.Name = "TLPContainerOptions";
            this.TLPContainerOptions.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.TLPContainerOptions.RowCount = 6;
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TLPContainerOptions.Size = new System.Drawing.Size(760, 513);
            this.TLPContainerOptions.TabIndex = 1;
            // 
            // tabCtrlMain
            // 
            this.tabCtrlMain.Controls.Add(this.tabPage1);
            this.tabCtrlMain.Controls.Add(this.tabPage2);
            this.tabCtrlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabCtrlMain.Location = new System.Drawing.Point(0, 38);
            this.tabCtrlMain.Name = "tabCtrlMain";
            this.tabCtrlMain.SelectedIndex = 0;
            this.tabCtrlMain.Size = new System.Drawing.Size(774, 545);
            this.tabCtrlMain.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.TLPContainerOptions);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(766, 519);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Options";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TLPContainerTextes);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(766, 519);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Textes";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TLPContainerTextes
            // 
            this.TLPContainerTextes.AutoScroll = true;
            this.TLPContainerTextes.ColumnCount = 3;
            this.TLPContainerTextes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.90066F));
            this.TLPContainerTextes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.09934F));
            this.TLPContainerTextes.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 102F));
            this.TLPContainerTextes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPContainerTextes.Location = new System.Drawing.Point(3, 3);
            this.TLPContainerTextes.Name = "TLPContainerTextes";
            this.TLPContainerTextes.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.TLPContainerTextes.RowCount = 17;
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.TLPContainerTextes.Size = new System.Drawing.Size(760, 513);
            this.TLPContainerTextes.TabIndex = 2;
            // 
            // TSBHelp
            // 
            this.TSBHelp.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TSBHelp.Image = ((System.Drawing.Image)(resources.GetObject("TSBHelp.Image")));
            this.TSBHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TSBHelp.Name = "TSBHelp";
            this.TSBHelp.Size = new System.Drawing.Size(82, 35);
            this.TSBHelp.Text = "Publipostage";
            this.TSBHelp.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.TSBHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.TSBHelp.Click += new System.EventHandler(this.TSBHelp_Click);
            // 
            // FrmConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 583);
            this.Controls.Add(this.tabCtrlMain);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FrmConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Configuration";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tabCtrlMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
