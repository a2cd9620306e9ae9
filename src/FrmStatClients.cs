/*
 * Fills five charts when the form loads and opens FrmBigStats on the chart that was clicked. The
 * Load event, wired in InitializeComponent, calls FnLoadCharts, which runs one fill method per
 * chart. Each fill method drops the designer's placeholder series and adds its own named series.
 * It then reads one string from a manager class, where records end in ';' and fields are split by
 * '|', and binds the parsed labels and values to that series. All five charts share the
 * Chart_Click handler, so a click on any of them opens FrmBigStats for that chart and then closes
 * this form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValvoTo
{
    public partial class FrmStatClients : Form
    {
        public FrmStatClients()
        {
            // The designer code hooks up the Load and Click handlers, so the charts are filled
            // only when the form loads, not here.
            InitializeComponent();
        }

        #region CHARTS
        /// <summary>
        /// Each call reads its own data source and writes only to its own chart, so their order
        /// does not change the result.
        /// </summary>
        private void FnLoadCharts()
        {
            FnFillChartFactureDaysBetweenFacturationAndPayment();
            FnFillChartAmountFilleulsPerClient();
            FnFillChartAmountFacturesPerClient();
            FnFillChartMontantFacturesPerClient();
            FnFillChartDevisFastAccepted();
        }

        private void FrmStatClients_load(object sender, EventArgs e)
        {
            FnLoadCharts();
        }

        /// <summary>
        /// Plots, per client, the value that ClientLight.averageDays returns after every
        /// billing-to-payment gap for that client has been passed to addDays.
        /// </summary>
        private void FnFillChartFactureDaysBetweenFacturationAndPayment()
        {
            List<string> LstClientNames = new List<string>();
            List<string> LstDays = new List<string>();

            // Clearing drops the designer's "Series1", so the series added next is the only one on
            // the chart and can be found by the name "DAYSBETWEEN".
            ChartFactureDaysBetweenFacturationAndPayment.Series.Clear();
            Series SeriesLicences = new Series();
            SeriesLicences.Name = "DAYSBETWEEN";
            SeriesLicences.LegendText = "FACTURES: #jours entre facturation et paiement";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartFactureDaysBetweenFacturationAndPayment.Series.Add(SeriesLicences);
            // "ChartArea1" is the area name set in InitializeComponent; renaming it there breaks
            // this lookup.
            ChartFactureDaysBetweenFacturationAndPayment.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartFactureDaysBetweenFacturationAndPayment.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            List<ClientLight> ListClients = new List<ClientLight>();
            // Fields per record are 0 client id, 1 and 2 the two parts of the displayed name, 3
            // the billing date, 4 the payment date.
            string devisString = FactureMgr.getFacturePaymentDates();
            // The record count is the number of ';' characters, so text after the last ';' is not
            // read. For example, "a;b;" gives 2 records and "a;b" gives 1.
            int devisCount = devisString.Length - devisString.Replace(";", "").Length;
            for (int i = 0; i < devisCount; i++)
            {
                string FactureString = devisString.Split(';')[i];
                int FactureFieldsCount = FactureString.Length - FactureString.Replace("|", "").Length;
                string ClientId = FactureString.Split('|')[0];
                string ClientName = FactureString.Split('|')[1];
                string ClientFullName = ClientName + " " + FactureString.Split('|')[2];
                // Only characters 0–3 (year), 5–6 (month) and 8–9 (day) are read, whatever the
                // separators are. Anything after position 9, such as a time, is ignored, and a
                // field shorter than 10 characters throws.
                DateTime DateFacturation = new DateTime(int.Parse(FactureString.Split('|')[3].Substring(0,4)),
                                                        int.Parse(FactureString.Split('|')[3].Substring(5,2)),
                                                        int.Parse(FactureString.Split('|')[3].Substring(8,2)));
                DateTime DatePayment = new DateTime(int.Parse(FactureString.Split('|')[4].Substring(0, 4)),
                                                        int.Parse(FactureString.Split('|')[4].Substring(5, 2)),
                                                        int.Parse(FactureString.Split('|')[4].Substring(8, 2)));
                
                // Both dates are midnight values, so the difference is a whole number of days, and
                // it is negative when the payment date is earlier than the billing date.
                double Days = (DatePayment - DateFacturation).TotalDays;
                bool ClientExists = false;
                // Grouping is by the id field, not the name, so two clients with the same name
                // stay apart. A client gets an entry only when none exists yet, so at most one
                // entry matches.
                foreach(ClientLight Client in ListClients)
                {
                    if(Client.DBID == ClientId)
                    {
                        Client.addDays(Days);
                        ClientExists = true;
                    }
                }
                // A new client is appended at the end, so Last() is the entry just created. Bars
                // appear in the order each client first shows up in the data.
                if (!ClientExists)
                {
                    ListClients.Add(new ClientLight(ClientId, ClientFullName));
                    ListClients.Last().addDays(Days);
                }
            }

            foreach (ClientLight Client in ListClients)
            {
                LstClientNames.Add(Client.Name);
                // The formatted text has every comma turned into a point, so a decimal comma from
                // FnFormatNumber reaches the chart as a decimal point.
                LstDays.Add(FormatMgr.FnFormatNumber(Client.averageDays.ToString()).Replace(',', '.'));
            }
            // DataBindXY pairs the two lists by index, so names and values must be added together,
            // as the loop above does.
            ChartFactureDaysBetweenFacturationAndPayment.Series["DAYSBETWEEN"].Points.DataBindXY(LstClientNames, LstDays);
        }

        /// <summary>
        /// Plots one bar per record from clientMgr.getClientsWithFilleuls, labelled with the full
        /// name. The height comes from a separate clientMgr.getAmountChildsForClient call for each
        /// client.
        /// </summary>
        private void FnFillChartAmountFilleulsPerClient()
        {
            List<string> LstClientNames = new List<string>();
            List<string> LstFilleuls = new List<string>();

            ChartAmountFilleulsPerClient.Series.Clear();
            Series SeriesLicences = new Series();
            SeriesLicences.Name = "FILLEULS";
            SeriesLicences.LegendText = "CLIENT: #Filleuls";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartAmountFilleulsPerClient.Series.Add(SeriesLicences);
            ChartAmountFilleulsPerClient.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartAmountFilleulsPerClient.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            string ClientsString = clientMgr.getClientsWithFilleuls();
            int ClientsCount = ClientsString.Length - ClientsString.Replace(";", "").Length;
            // Records are not merged here, so a client id that appears in two records gives two
            // bars with the same label.
            for (int i = 0; i < ClientsCount; i++)
            {
                string ClientString = ClientsString.Split(';')[i];
                // 0:Client;1:Nom;2:Prenom
                int FactureFieldsCount = ClientString.Length - ClientString.Replace("|", "").Length;
                string ClientId = ClientString.Split('|')[0];
                string ClientName = ClientString.Split('|')[1];
                string ClientFullName = ClientName + " " + ClientString.Split('|')[2];
                LstClientNames.Add(ClientFullName);
                // Field 0, the client id, is the lookup key. The count is cast to decimal to match
                // the FnFormatNumber overload, and commas become points as in the other charts.
                LstFilleuls.Add(FormatMgr.FnFormatNumber((decimal)clientMgr.getAmountChildsForClient(ClientString.Split('|')[0])).Replace(',', '.'));
            }
            ChartAmountFilleulsPerClient.Series["FILLEULS"].Points.DataBindXY(LstClientNames, LstFilleuls);
        }

        /// <summary>
        /// Builds one pie from two queries. Points from the fast-accepted query come first, then
        /// points from the not-fast-accepted query, and each point gets its own legend text so the
        /// two groups can be told apart.
        /// </summary>
        private void FnFillChartDevisFastAccepted()
        {
            ChartDevisFastAccepted.Series.Clear();
            List<string> LstClientNames = new List<string>();
            List<string> LstFilleuls = new List<string>();
            Series SeriesLicences = new Series();
            SeriesLicences.Name = "PIE";
            SeriesLicences.LegendText = "#DEVIS avec Réduction Rapide";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartDevisFastAccepted.Series.Add(SeriesLicences);
            // Pie charts have no axes, which is why this method does not turn off the grids as the
            // other fill methods do.
            ChartDevisFastAccepted.Series["PIE"].ChartType = SeriesChartType.Pie;

            Series SeriesDevisAccepted = new Series();
            SeriesDevisAccepted.Name = "TOTAL";
            SeriesDevisAccepted.LegendText = "#DEVIS avec Réduction Rapide Accepté Rapidement";
            SeriesDevisAccepted.IsValueShownAsLabel = true;
            SeriesDevisAccepted.YValueType = ChartValueType.Double;

            // Fields per record are 0 the count, 1 and 2 the two parts of the slice label. For
            // example, the record "7|A|3;" adds a slice labelled "A-T3" with value 7.
            string LicencesString = DevisMgr.getCountDevisWithFastReducAndFastAccepted();
            int LicencesCount = LicencesString.Length - LicencesString.Replace(";", "").Length;
            for (int i = 0; i < LicencesCount; i++)
            {
                string LicenceString = LicencesString.Split(';')[i];
                int LicenceFieldsCount = LicenceString.Length - LicenceString.Replace("|", "").Length;
                
                ChartDevisFastAccepted.Series["PIE"].Points.AddXY(LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2],
                    FormatMgr.FnFormatNumber(LicenceString.Split('|')[0]).Replace(',', '.'));
                // Setting LegendText on the point just added makes the legend show one entry per
                // slice instead of the series legend text.
                ChartDevisFastAccepted.Series["PIE"].Points.Last().LegendText = "DEVIS Acceptés Rapidement " + LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2];
            }

            List<string> LstClientNames2 = new List<string>();
            List<string> LstFilleuls2 = new List<string>();
            Series SeriesLicences2 = new Series();
            SeriesLicences2.Name = "DEVISACCEPTED";
            SeriesLicences2.LegendText = "#DEVIS avec Réduction Rapide Non-Accepté Rapidement";
            SeriesLicences2.IsValueShownAsLabel = true;
            SeriesLicences2.YValueType = ChartValueType.Double;
            LicencesString = DevisMgr.getCountDevisWithFastReducAndNotFastAccepted();
            LicencesCount = LicencesString.Length - LicencesString.Replace(";", "").Length;
            for (int i = 0; i < LicencesCount; i++)
            {
                string LicenceString = LicencesString.Split(';')[i];
                int LicenceFieldsCount = LicenceString.Length - LicenceString.Replace("|", "").Length;
                // These points go into the same "PIE" series as the first loop, so both record
                // sets share one pie, and each slice is sized by its share of the combined total.
                ChartDevisFastAccepted.Series["PIE"].Points.AddXY(LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2],
                                                                    FormatMgr.FnFormatNumber(LicenceString.Split('|')[0]).Replace(',', '.'));
                ChartDevisFastAccepted.Series["PIE"].Points.Last().LegendText = "DEVIS Non Acceptés Rapidement " + LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2]; 
            }
        }
        
        private void FnFillChartTrimDevisCount()
        {
            ChartMontantFacturesPerClient.Series.Clear();
            List<string> LstClientNames = new List<string>();
            List<string> LstFilleuls = new List<string>();

            Series SeriesLicences = new Series();
            SeriesLicences.Name = "TOTAL";
            SeriesLicences.LegendText = "#DEVIS par Trimestre";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartMontantFacturesPerClient.Series.Add(SeriesLicences);
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            string LicencesString;
            int LicencesCount;
            LicencesString = DevisMgr.getCountDevisTotaPerQuarter();
            LicencesCount = LicencesString.Length - LicencesString.Replace(";", "").Length;
            for (int i = 0; i < LicencesCount; i++)
            {
                string LicenceString = LicencesString.Split(';')[i];
                int LicenceFieldsCount = LicenceString.Length - LicenceString.Replace("|", "").Length;
                LstClientNames.Add(LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2]);
                LstFilleuls.Add(FormatMgr.FnFormatNumber(LicenceString.Split('|')[0]).Replace(',', '.'));
            }
            ChartMontantFacturesPerClient.Series["TOTAL"].Points.DataBindXY(LstClientNames, LstFilleuls);

            List<string> LstClientNames2 = new List<string>();
            List<string> LstFilleuls2 = new List<string>();
            Series SeriesLicences2 = new Series();
            SeriesLicences2.Name = "DEVISACCEPTED";
            SeriesLicences2.LegendText = "#DEVIS Acceptés par Trimestre";
            SeriesLicences2.IsValueShownAsLabel = true;
            SeriesLicences2.YValueType = ChartValueType.Double;
            ChartMontantFacturesPerClient.Series.Add(SeriesLicences2);
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            LicencesString = DevisMgr.getCountDevisAcceptedPerQuarter();
            LicencesCount = LicencesString.Length - LicencesString.Replace(";", "").Length;
            for (int i = 0; i < LicencesCount; i++)
            {
                string LicenceString = LicencesString.Split(';')[i];
                int LicenceFieldsCount = LicenceString.Length - LicenceString.Replace("|", "").Length;
                LstClientNames2.Add(LicenceString.Split('|')[1] + "-T" + LicenceString.Split('|')[2]);
                LstFilleuls2.Add(FormatMgr.FnFormatNumber(LicenceString.Split('|')[0]).Replace(',', '.'));
            }
            ChartMontantFacturesPerClient.Series["DEVISACCEPTED"].Points.DataBindXY(LstClientNames2, LstFilleuls2);
        }

        /// <summary>
        /// Plots one bar per record from clientMgr.getMontantFacturesPerClients. Field 0 is used as
        /// the label exactly as received, and field 1 is the amount.
        /// </summary>
        private void FnFillChartMontantFacturesPerClient()
        {
            ChartMontantFacturesPerClient.Series.Clear();
            List<string> LstClientNames = new List<string>();
            List<string> LstFilleuls = new List<string>();

            Series SeriesLicences = new Series();
            SeriesLicences.Name = "MONTANTFACTURES";
            SeriesLicences.LegendText = "#Montant Facturé Par Client";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartMontantFacturesPerClient.Series.Add(SeriesLicences);
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartMontantFacturesPerClient.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;
            
            // Records are counted by ';' as in the other charts, so only records ending in ';' are
            // plotted.
            string LicencesString = clientMgr.getMontantFacturesPerClients();
            int LicencesCount = LicencesString.Length - LicencesString.Replace(";", "").Length;
            for (int i = 0; i < LicencesCount; i++)
            {
                string LicenceString = LicencesString.Split(';')[i];
                int LicenceFieldsCount = LicenceString.Length - LicenceString.Replace("|", "").Length;
                LstClientNames.Add(LicenceString.Split('|')[0]);
                LstFilleuls.Add(FormatMgr.FnFormatNumber(LicenceString.Split('|')[1]).Replace(',', '.'));
            }
            ChartMontantFacturesPerClient.Series["MONTANTFACTURES"].Points.DataBindXY(LstClientNames, LstFilleuls);
        }

        /// <summary>
        /// Plots one bar per record from clientMgr.getAmountFacturesPerClients. Field 0 is the
        /// label and field 1 is the count.
        /// </summary>
        private void FnFillChartAmountFacturesPerClient()
        {
            ChartAmountFacturesPerClient.Series.Clear();
            List<string> LstClientNames = new List<string>();
            List<string> LstFilleuls = new List<string>();

            Series SeriesLicences = new Series();
            SeriesLicences.Name = "TOTALFACTURES";
            SeriesLicences.LegendText = "#FACTURES Par Client";
            SeriesLicences.IsValueShownAsLabel = true;
            SeriesLicences.YValueType = ChartValueType.Double;
            ChartAmountFacturesPerClient.Series.Add(SeriesLicences);
            ChartAmountFacturesPerClient.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartAmountFacturesPerClient.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            string MulticlientsLicencesString = clientMgr.getAmountFacturesPerClients();
            int MultiClientsCount = MulticlientsLicencesString.Length - MulticlientsLicencesString.Replace(";", "").Length;
            for (int i = 0; i < MultiClientsCount; i++)
            {
                string MultiClientLicenceString = MulticlientsLicencesString.Split(';')[i];
                int MultiClientFieldsCount = MultiClientLicenceString.Length - MultiClientLicenceString.Replace("|", "").Length;
                // The label is taken as received. The value is passed through FnFormatNumber and
                // has its commas turned into points before binding.
                LstClientNames.Add(MultiClientLicenceString.Split('|')[0]);
                LstFilleuls.Add(FormatMgr.FnFormatNumber(MultiClientLicenceString.Split('|')[1]).Replace(',', '.'));
            }
            ChartAmountFacturesPerClient.Series["TOTALFACTURES"].Points.DataBindXY(LstClientNames, LstFilleuls);
        }
        #endregion

        /// <summary>
        /// The designer wires all five charts to this handler, so sender is always the Chart that
        /// was clicked.
        /// </summary>
        private void Chart_Click(object sender, EventArgs e)
        {
            // The clicked Chart instance itself is passed to the new form, not a new chart built
            // from the same data.
            FrmBigStats frm = new FrmBigStats((Chart)sender);
            frm.ShowDialog();
            // ShowDialog blocks until FrmBigStats is closed, and only then does this form close.
            // Opening a chart view therefore always ends this statistics form.
            Close();
        }
    }
}
