namespace ValvoTo
{
    partial class FrmCompta
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea4 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend4 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea5 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend5 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea6 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend6 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea7 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend7 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea8 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend8 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.ChartTrimestreFactureMHTVA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TLPBackground = new System.Windows.Forms.TableLayoutPanel();
            this.ChartTrimestreDevisMHTVA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartTrimestreFactures = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartTrimestreDevisAccepte = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartAnnuelFactureMHTVA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartAnnuelDevisMHTVA = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartTrimestreFacturesMontantPaidNotPaid = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartTrimestreDevisMontantAcceptedNotAccepted = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFactureMHTVA)).BeginInit();
            this.TLPBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisMHTVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFactures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisAccepte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAnnuelFactureMHTVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAnnuelDevisMHTVA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFacturesMontantPaidNotPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisMontantAcceptedNotAccepted)).BeginInit();
            this.SuspendLayout();
            // 
            // ChartTrimestreFactureMHTVA
            // 
            chartArea1.Name = "ChartArea1";
            this.ChartTrimestreFactureMHTVA.ChartAreas.Add(chartArea1);
            this.ChartTrimestreFactureMHTVA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreFactureMHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.ChartTrimestreFactureMHTVA.Legends.Add(legend1);
            this.ChartTrimestreFactureMHTVA.Location = new System.Drawing.Point(3, 3);
            this.ChartTrimestreFactureMHTVA.Name = "ChartTrimestreFactureMHTVA";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ChartTrimestreFactureMHTVA.Series.Add(series1);
            this.ChartTrimestreFactureMHTVA.Size = new System.Drawing.Size(550, 141);
            this.ChartTrimestreFactureMHTVA.TabIndex = 0;
            this.ChartTrimestreFactureMHTVA.Text = "Entrées Trimestrielles";
            this.ChartTrimestreFactureMHTVA.Click += new System.EventHandler(this.Chart_Click);
            // 
            // TLPBackground
            // 
            this.TLPBackground.ColumnCount = 2;
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBackground.Controls.Add(this.ChartTrimestreDevisMHTVA, 1, 0);
            this.TLPBackground.Controls.Add(this.ChartTrimestreFactureMHTVA, 0, 0);
            this.TLPBackground.Controls.Add(this.ChartTrimestreFactures, 0, 1);
            this.TLPBackground.Controls.Add(this.ChartTrimestreDevisAccepte, 1, 1);
            this.TLPBackground.Controls.Add(this.ChartAnnuelDevisMHTVA, 1, 3);
            this.TLPBackground.Controls.Add(this.ChartAnnuelFactureMHTVA, 0, 3);
            this.TLPBackground.Controls.Add(this.ChartTrimestreFacturesMontantPaidNotPaid, 0, 2);
            this.TLPBackground.Controls.Add(this.ChartTrimestreDevisMontantAcceptedNotAccepted, 1, 2);
            this.TLPBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPBackground.Location = new System.Drawing.Point(0, 0);
            this.TLPBackground.Name = "TLPBackground";
            this.TLPBackground.RowCount = 4;
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TLPBackground.Size = new System.Drawing.Size(1113, 590);
            this.TLPBackground.TabIndex = 1;
            // 
            // ChartTrimestreDevisMHTVA
            // 
            chartArea2.Name = "ChartArea1";
            this.ChartTrimestreDevisMHTVA.ChartAreas.Add(chartArea2);
            this.ChartTrimestreDevisMHTVA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreDevisMHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.ChartTrimestreDevisMHTVA.Legends.Add(legend2);
            this.ChartTrimestreDevisMHTVA.Location = new System.Drawing.Point(559, 3);
            this.ChartTrimestreDevisMHTVA.Name = "ChartTrimestreDevisMHTVA";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.ChartTrimestreDevisMHTVA.Series.Add(series2);
            this.ChartTrimestreDevisMHTVA.Size = new System.Drawing.Size(551, 141);
            this.ChartTrimestreDevisMHTVA.TabIndex = 1;
            this.ChartTrimestreDevisMHTVA.Text = "Entrées Trimestrielles";
            this.ChartTrimestreDevisMHTVA.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartTrimestreFactures
            // 
            chartArea3.Name = "ChartArea1";
            this.ChartTrimestreFactures.ChartAreas.Add(chartArea3);
            this.ChartTrimestreFactures.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreFactures.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            this.ChartTrimestreFactures.Legends.Add(legend3);
            this.ChartTrimestreFactures.Location = new System.Drawing.Point(3, 150);
            this.ChartTrimestreFactures.Name = "ChartTrimestreFactures";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.ChartTrimestreFactures.Series.Add(series3);
            this.ChartTrimestreFactures.Size = new System.Drawing.Size(550, 141);
            this.ChartTrimestreFactures.TabIndex = 3;
            this.ChartTrimestreFactures.Text = "Entrées Trimestrielles";
            this.ChartTrimestreFactures.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartTrimestreDevisAccepte
            // 
            chartArea4.Name = "ChartArea1";
            this.ChartTrimestreDevisAccepte.ChartAreas.Add(chartArea4);
            this.ChartTrimestreDevisAccepte.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreDevisAccepte.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Name = "Legend1";
            this.ChartTrimestreDevisAccepte.Legends.Add(legend4);
            this.ChartTrimestreDevisAccepte.Location = new System.Drawing.Point(559, 150);
            this.ChartTrimestreDevisAccepte.Name = "ChartTrimestreDevisAccepte";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.ChartTrimestreDevisAccepte.Series.Add(series4);
            this.ChartTrimestreDevisAccepte.Size = new System.Drawing.Size(551, 141);
            this.ChartTrimestreDevisAccepte.TabIndex = 2;
            this.ChartTrimestreDevisAccepte.Text = "Entrées Trimestrielles";
            this.ChartTrimestreDevisAccepte.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartAnnuelFactureMHTVA
            // 
            chartArea5.Name = "ChartArea1";
            this.ChartAnnuelFactureMHTVA.ChartAreas.Add(chartArea5);
            this.ChartAnnuelFactureMHTVA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartAnnuelFactureMHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.Name = "Legend1";
            this.ChartAnnuelFactureMHTVA.Legends.Add(legend5);
            this.ChartAnnuelFactureMHTVA.Location = new System.Drawing.Point(3, 444);
            this.ChartAnnuelFactureMHTVA.Name = "ChartAnnuelFactureMHTVA";
            series5.ChartArea = "ChartArea1";
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.ChartAnnuelFactureMHTVA.Series.Add(series5);
            this.ChartAnnuelFactureMHTVA.Size = new System.Drawing.Size(550, 143);
            this.ChartAnnuelFactureMHTVA.TabIndex = 4;
            this.ChartAnnuelFactureMHTVA.Text = "Entrées Trimestrielles";
            this.ChartAnnuelFactureMHTVA.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartAnnuelDevisMHTVA
            // 
            chartArea6.Name = "ChartArea1";
            this.ChartAnnuelDevisMHTVA.ChartAreas.Add(chartArea6);
            this.ChartAnnuelDevisMHTVA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartAnnuelDevisMHTVA.Dock = System.Windows.Forms.DockStyle.Fill;
            legend6.Name = "Legend1";
            this.ChartAnnuelDevisMHTVA.Legends.Add(legend6);
            this.ChartAnnuelDevisMHTVA.Location = new System.Drawing.Point(559, 444);
            this.ChartAnnuelDevisMHTVA.Name = "ChartAnnuelDevisMHTVA";
            series6.ChartArea = "ChartArea1";
            series6.Legend = "Legend1";
            series6.Name = "Series1";
            this.ChartAnnuelDevisMHTVA.Series.Add(series6);
            this.ChartAnnuelDevisMHTVA.Size = new System.Drawing.Size(551, 143);
            this.ChartAnnuelDevisMHTVA.TabIndex = 5;
            this.ChartAnnuelDevisMHTVA.Text = "Entrées Trimestrielles";
            this.ChartAnnuelDevisMHTVA.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartTrimestreFacturesMontantPaidNotPaid
            // 
            chartArea7.Name = "ChartArea1";
            this.ChartTrimestreFacturesMontantPaidNotPaid.ChartAreas.Add(chartArea7);
            this.ChartTrimestreFacturesMontantPaidNotPaid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreFacturesMontantPaidNotPaid.Dock = System.Windows.Forms.DockStyle.Fill;
            legend7.Name = "Legend1";
            this.ChartTrimestreFacturesMontantPaidNotPaid.Legends.Add(legend7);
            this.ChartTrimestreFacturesMontantPaidNotPaid.Location = new System.Drawing.Point(3, 297);
            this.ChartTrimestreFacturesMontantPaidNotPaid.Name = "ChartTrimestreFacturesMontantPaidNotPaid";
            series7.ChartArea = "ChartArea1";
            series7.Legend = "Legend1";
            series7.Name = "Series1";
            this.ChartTrimestreFacturesMontantPaidNotPaid.Series.Add(series7);
            this.ChartTrimestreFacturesMontantPaidNotPaid.Size = new System.Drawing.Size(550, 141);
            this.ChartTrimestreFacturesMontantPaidNotPaid.TabIndex = 4;
            this.ChartTrimestreFacturesMontantPaidNotPaid.Text = "Entrées Trimestrielles";
            this.ChartTrimestreFacturesMontantPaidNotPaid.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartTrimestreDevisMontantAcceptedNotAccepted
            // 
            chartArea8.Name = "ChartArea1";
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.ChartAreas.Add(chartArea8);
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Dock = System.Windows.Forms.DockStyle.Fill;
            legend8.Name = "Legend1";
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Legends.Add(legend8);
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Location = new System.Drawing.Point(559, 297);
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Name = "ChartTrimestreDevisMontantAcceptedNotAccepted";
            series8.ChartArea = "ChartArea1";
            series8.Legend = "Legend1";
            series8.Name = "Series1";
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Series.Add(series8);
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Size = new System.Drawing.Size(551, 141);
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.TabIndex = 4;
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Text = "Entrées Trimestrielles";
            this.ChartTrimestreDevisMontantAcceptedNotAccepted.Click += new System.EventHandler(this.Chart_Click);
            // 
            // FrmCompta
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1113, 590);
            this.Controls.Add(this.TLPBackground);
            this.Name = "FrmCompta";
            this.ShowIcon = false;
            this.Text = "Bilan";
            this.Load += new System.EventHandler(this.FrmCompta_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFactureMHTVA)).EndInit();
            this.TLPBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisMHTVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFactures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisAccepte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAnnuelFactureMHTVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAnnuelDevisMHTVA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreFacturesMontantPaidNotPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartTrimestreDevisMontantAcceptedNotAccepted)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreFactureMHTVA;
        private System.Windows.Forms.TableLayoutPanel TLPBackground;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreDevisMHTVA;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreDevisAccepte;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreFactures;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartAnnuelFactureMHTVA;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartAnnuelDevisMHTVA;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreFacturesMontantPaidNotPaid;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartTrimestreDevisMontantAcceptedNotAccepted;
    }
}
