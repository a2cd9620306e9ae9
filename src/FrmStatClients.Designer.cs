namespace ValvoTo
{
    partial class FrmStatClients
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

        #region Windows Form Designer generated code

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
            this.ChartFactureDaysBetweenFacturationAndPayment = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.TLPBackground = new System.Windows.Forms.TableLayoutPanel();
            this.ChartAmountFilleulsPerClient = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartAmountFacturesPerClient = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartMontantFacturesPerClient = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChartDevisFastAccepted = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.ChartFactureDaysBetweenFacturationAndPayment)).BeginInit();
            this.TLPBackground.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAmountFilleulsPerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAmountFacturesPerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMontantFacturesPerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartDevisFastAccepted)).BeginInit();
            this.SuspendLayout();
            // 
            // ChartFactureDaysBetweenFacturationAndPayment
            // 
            chartArea1.Name = "ChartArea1";
            this.ChartFactureDaysBetweenFacturationAndPayment.ChartAreas.Add(chartArea1);
            this.ChartFactureDaysBetweenFacturationAndPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartFactureDaysBetweenFacturationAndPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.ChartFactureDaysBetweenFacturationAndPayment.Legends.Add(legend1);
            this.ChartFactureDaysBetweenFacturationAndPayment.Location = new System.Drawing.Point(3, 3);
            this.ChartFactureDaysBetweenFacturationAndPayment.Name = "ChartFactureDaysBetweenFacturationAndPayment";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.ChartFactureDaysBetweenFacturationAndPayment.Series.Add(series1);
            this.ChartFactureDaysBetweenFacturationAndPayment.Size = new System.Drawing.Size(550, 190);
            this.ChartFactureDaysBetweenFacturationAndPayment.TabIndex = 0;
            this.ChartFactureDaysBetweenFacturationAndPayment.Text = "Entrées Trimestrielles";
            this.ChartFactureDaysBetweenFacturationAndPayment.Click += new System.EventHandler(this.Chart_Click);
            // 
            // TLPBackground
            // 
            this.TLPBackground.ColumnCount = 2;
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBackground.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TLPBackground.Controls.Add(this.ChartDevisFastAccepted, 0, 2);
            this.TLPBackground.Controls.Add(this.ChartAmountFilleulsPerClient, 1, 0);
            this.TLPBackground.Controls.Add(this.ChartFactureDaysBetweenFacturationAndPayment, 0, 0);
            this.TLPBackground.Controls.Add(this.ChartAmountFacturesPerClient, 0, 1);
            this.TLPBackground.Controls.Add(this.ChartMontantFacturesPerClient, 1, 1);
            this.TLPBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPBackground.Location = new System.Drawing.Point(0, 0);
            this.TLPBackground.Name = "TLPBackground";
            this.TLPBackground.RowCount = 3;
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33444F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33444F));
            this.TLPBackground.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33112F));
            this.TLPBackground.Size = new System.Drawing.Size(1113, 590);
            this.TLPBackground.TabIndex = 1;
            // 
            // ChartAmountFilleulsPerClient
            // 
            chartArea2.Name = "ChartArea1";
            this.ChartAmountFilleulsPerClient.ChartAreas.Add(chartArea2);
            this.ChartAmountFilleulsPerClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartAmountFilleulsPerClient.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.ChartAmountFilleulsPerClient.Legends.Add(legend2);
            this.ChartAmountFilleulsPerClient.Location = new System.Drawing.Point(559, 3);
            this.ChartAmountFilleulsPerClient.Name = "ChartAmountFilleulsPerClient";
            series2.ChartArea = "ChartArea1";
            series2.Legend = "Legend1";
            series2.Name = "Series1";
            this.ChartAmountFilleulsPerClient.Series.Add(series2);
            this.ChartAmountFilleulsPerClient.Size = new System.Drawing.Size(551, 190);
            this.ChartAmountFilleulsPerClient.TabIndex = 1;
            this.ChartAmountFilleulsPerClient.Text = "Entrées Trimestrielles";
            this.ChartAmountFilleulsPerClient.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartAmountFacturesPerClient
            // 
            chartArea3.Name = "ChartArea1";
            this.ChartAmountFacturesPerClient.ChartAreas.Add(chartArea3);
            this.ChartAmountFacturesPerClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartAmountFacturesPerClient.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            this.ChartAmountFacturesPerClient.Legends.Add(legend3);
            this.ChartAmountFacturesPerClient.Location = new System.Drawing.Point(3, 199);
            this.ChartAmountFacturesPerClient.Name = "ChartAmountFacturesPerClient";
            series3.ChartArea = "ChartArea1";
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            this.ChartAmountFacturesPerClient.Series.Add(series3);
            this.ChartAmountFacturesPerClient.Size = new System.Drawing.Size(550, 190);
            this.ChartAmountFacturesPerClient.TabIndex = 3;
            this.ChartAmountFacturesPerClient.Text = "Entrées Trimestrielles";
            this.ChartAmountFacturesPerClient.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartMontantFacturesPerClient
            // 
            chartArea4.Name = "ChartArea1";
            this.ChartMontantFacturesPerClient.ChartAreas.Add(chartArea4);
            this.ChartMontantFacturesPerClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartMontantFacturesPerClient.Dock = System.Windows.Forms.DockStyle.Fill;
            legend4.Name = "Legend1";
            this.ChartMontantFacturesPerClient.Legends.Add(legend4);
            this.ChartMontantFacturesPerClient.Location = new System.Drawing.Point(559, 199);
            this.ChartMontantFacturesPerClient.Name = "ChartMontantFacturesPerClient";
            series4.ChartArea = "ChartArea1";
            series4.Legend = "Legend1";
            series4.Name = "Series1";
            this.ChartMontantFacturesPerClient.Series.Add(series4);
            this.ChartMontantFacturesPerClient.Size = new System.Drawing.Size(551, 190);
            this.ChartMontantFacturesPerClient.TabIndex = 2;
            this.ChartMontantFacturesPerClient.Text = "Entrées Trimestrielles";
            this.ChartMontantFacturesPerClient.Click += new System.EventHandler(this.Chart_Click);
            // 
            // ChartDevisFastAccepted
            // 
            chartArea5.Name = "ChartArea1";
            this.ChartDevisFastAccepted.ChartAreas.Add(chartArea5);
            this.ChartDevisFastAccepted.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ChartDevisFastAccepted.Dock = System.Windows.Forms.DockStyle.Fill;
            legend5.Name = "Legend1";
            this.ChartDevisFastAccepted.Legends.Add(legend5);
            this.ChartDevisFastAccepted.Location = new System.Drawing.Point(3, 395);
            this.ChartDevisFastAccepted.Name = "ChartDevisFastAccepted";
            series5.ChartArea = "ChartArea1";
            series5.Legend = "Legend1";
            series5.Name = "Series1";
            this.ChartDevisFastAccepted.Series.Add(series5);
            this.ChartDevisFastAccepted.Size = new System.Drawing.Size(550, 192);
            this.ChartDevisFastAccepted.TabIndex = 4;
            this.ChartDevisFastAccepted.Text = "Entrées Trimestrielles";
            this.ChartDevisFastAccepted.Click += new System.EventHandler(this.Chart_Click);
            // 
            // FrmStatClients
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1113, 590);
            this.Controls.Add(this.TLPBackground);
            this.Name = "FrmStatClients";
            this.ShowIcon = false;
            this.Text = "Statistiques Clients";
            this.Load += new System.EventHandler(this.FrmStatClients_load);
            ((System.ComponentModel.ISupportInitialize)(this.ChartFactureDaysBetweenFacturationAndPayment)).EndInit();
            this.TLPBackground.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChartAmountFilleulsPerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartAmountFacturesPerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartMontantFacturesPerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChartDevisFastAccepted)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataVisualization.Charting.Chart ChartFactureDaysBetweenFacturationAndPayment;
        private System.Windows.Forms.TableLayoutPanel TLPBackground;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartAmountFilleulsPerClient;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartMontantFacturesPerClient;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartAmountFacturesPerClient;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartDevisFastAccepted;
    }
}
