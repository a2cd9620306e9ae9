/*
 * Turns semicolon-separated text from FactureMgr and DevisMgr into the eight charts laid out by
 * the designer, and opens a clicked chart in FrmBigStats. The Load event calls FnLoadCharts, which
 * runs one fill method per chart. Each fill method clears the chart's series, adds freshly named
 * series, turns off major grid lines on the designer's "ChartArea1", parses its text record by
 * record and binds the resulting label and value lists. Records end with ';' and hold
 * '|'-separated fields: field 0 is the plotted value, and fields 1 and 2 form the X label, joined
 * with "-T" in quarterly charts and with nothing in yearly ones. Charts with two series bind each
 * series to its own lists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ValvoTo
{
    public partial class FrmCompta : Form
    {
        /// <summary>
        /// InitializeComponent creates every chart with one chart area named "ChartArea1" and wires
        /// its Click event. The fill methods index that area by name, so they can only run after
        /// this call.
        /// </summary>
        public FrmCompta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each call fills a different chart, so their order does not matter. Every fill method
        /// clears its chart's series first, so running this again rebuilds the charts instead of
        /// stacking duplicate series.
        /// </summary>
        private void FnLoadCharts()
        {
            FnFillChartTrimFacture();
            FnFillChartYearFacture();
            FnFillChartTrimDevis();
            FnFillChartTrimDevisCount();
            FnFillChartTrimFactureCount();
            FnFillChartYearDevis();
            FnFillChartTrimestreFacturesMontantPayeNotPayeMontantPayeNotPaye();
            FnFillChartTrimDevisMontant();
        }

        /// <summary>
        /// Charts are filled when the form loads, not when it is constructed, so the data managers
        /// are queried only once the form is about to appear.
        /// </summary>
        private void FrmCompta_Load(object sender, EventArgs e)
        {
            FnLoadCharts();
        }

        /// <summary>
        /// Plots the quarterly facture amount text from FactureMgr as a single series on the
        /// top-left chart.
        /// </summary>
        private void FnFillChartTrimFacture()
        {
            var xValues = new List<string>();
            var yValues = new List<string>();

            // Clearing drops the designer's placeholder "Series1", so only the series added below
            // is drawn and the lookup by name at the end finds it.
            ChartTrimestreFactureMHTVA.Series.Clear();

            // The Name set here is the key used by Series["MHTVA"] when binding, so the two must
            // stay equal. The Y values are supplied as text while the series is typed Double.
            var serie1 = new Series
            {
                Name = "MHTVA",
                LegendText = "FACTURES: MHTVA Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreFactureMHTVA.Series.Add(serie1);
            // "ChartArea1" is the name the designer gave this chart's only area; Series.Clear
            // above does not remove chart areas, so the lookup still succeeds.
            ChartTrimestreFactureMHTVA.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreFactureMHTVA.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var factureAmountPerQuarter = FactureMgr.getFactureMontantPerQuarter();
            // The loop count is the number of ';' characters (the length lost when they are
            // removed, divided by 1), so each record must be followed by ';'. For
            // "1500,5|2023|1;900|2023|2;" that gives 2 passes, and the empty piece after the last
            // ';' is never read. An empty string gives zero passes and a chart with no points.
            for (var i = 0; i < (factureAmountPerQuarter.Length - factureAmountPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                // The whole string is split again on every pass, and record i is taken from the
                // result.
                var factureAmountAndYear = factureAmountPerQuarter.Split(';')[i];

                // For the record "900|2023|2" the label becomes "2023-T2"; field 0 is handled on
                // the next line.
                xValues.Add(factureAmountAndYear.Split('|')[1] + "-T" + factureAmountAndYear.Split('|')[2]);
                // Field 0 goes through FormatMgr.FnFormatNumber, and any comma in the result
                // becomes a point before the text is bound to the Double series.
                yValues.Add(FormatMgr.FnFormatNumber(factureAmountAndYear.Split('|')[0]).Replace(',', '.'));
            }

            // Labels and values are paired by index. Both lists received exactly one entry per
            // record, so their lengths match.
            ChartTrimestreFactureMHTVA.Series["MHTVA"].Points.DataBindXY(xValues, yValues);
        }

        /// <summary>
        /// Uses the same parsing as FnFillChartTrimFacture on FactureMgr's yearly amount text and
        /// draws it on the bottom-left chart.
        /// </summary>
        private void FnFillChartYearFacture()
        {
            var xValues = new List<string>();
            var yValues = new List<string>();

            ChartAnnuelFactureMHTVA.Series.Clear();

            var serie1 = new Series
            {
                Name = "MHTVA",
                LegendText = "FACTURES: MHTVA Annuel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartAnnuelFactureMHTVA.Series.Add(serie1);
            ChartAnnuelFactureMHTVA.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartAnnuelFactureMHTVA.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var factureAmountPerYear = FactureMgr.getFactureMontantPerYear();
            for (var i = 0; i < (factureAmountPerYear.Length - factureAmountPerYear.Replace(";", "").Length) / 1; i++)
            {
                var factureAmountAndYear = factureAmountPerYear.Split(';')[i];

                // Fields 1 and 2 are joined with no separator here, unlike the "-T" used by the
                // quarterly charts.
                xValues.Add(factureAmountAndYear.Split('|')[1] + factureAmountAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(factureAmountAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartAnnuelFactureMHTVA.Series["MHTVA"].Points.DataBindXY(xValues, yValues);
        }

        /// <summary>
        /// Uses the same parsing as FnFillChartTrimFacture on DevisMgr's quarterly amount text.
        /// Despite the variable names mentioning year and facture, the data here is the quarterly
        /// devis figure.
        /// </summary>
        private void FnFillChartTrimDevis()
        {
            var xValues = new List<string>();
            var yValues = new List<string>();

            ChartTrimestreDevisMHTVA.Series.Clear();

            var serie1 = new Series
            {
                Name = "MHTVA",
                LegendText = "DEVIS: MHTVA Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreDevisMHTVA.Series.Add(serie1);

            ChartTrimestreDevisMHTVA.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreDevisMHTVA.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var devisAmountPerYear = DevisMgr.getDevisMontantPerQuarter();
            for (var i = 0; i < (devisAmountPerYear.Length - devisAmountPerYear.Replace(";", "").Length) / 1; i++)
            {
                var factureAmountAndYear = devisAmountPerYear.Split(';')[i];

                xValues.Add(factureAmountAndYear.Split('|')[1] + "-T" + factureAmountAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(factureAmountAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreDevisMHTVA.Series["MHTVA"].Points.DataBindXY(xValues, yValues);
        }

        /// <summary>
        /// Uses the same parsing as FnFillChartYearFacture on DevisMgr's yearly amount text, so
        /// labels again join fields 1 and 2 with no separator.
        /// </summary>
        private void FnFillChartYearDevis()
        {
            var xValues = new List<string>();
            var yValues = new List<string>();

            ChartAnnuelDevisMHTVA.Series.Clear();

            var serie1 = new Series
            {
                Name = "MHTVA",
                LegendText = "DEVIS: MHTVA Annuel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartAnnuelDevisMHTVA.Series.Add(serie1);
            ChartAnnuelDevisMHTVA.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartAnnuelDevisMHTVA.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var factureAmountPerYear = DevisMgr.getDevisMontantPerYear();
            for (var i = 0; i < (factureAmountPerYear.Length - factureAmountPerYear.Replace(";", "").Length) / 1; i++)
            {
                var factureAmountAndYear = factureAmountPerYear.Split(';')[i];

                xValues.Add(factureAmountAndYear.Split('|')[1] + factureAmountAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(factureAmountAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartAnnuelDevisMHTVA.Series["MHTVA"].Points.DataBindXY(xValues, yValues);
        }

        /// <summary>
        /// Draws two series on one chart: "TOTAL" from getSUMDevisTotalPerQuarter and
        /// "DEVISACCEPTED" from getSUMDevisAcceptedPerQuarter. Both texts are parsed with the same
        /// ';' and '|' rules.
        /// </summary>
        private void FnFillChartTrimDevisMontant()
        {
            ChartTrimestreDevisMontantAcceptedNotAccepted.Series.Clear();

            var xValues = new List<string>();
            var yValues = new List<string>();

            var totalSeries = new Series
            {
                Name = "TOTAL",
                LegendText = "Montant DEVIS par Trimestre",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreDevisMontantAcceptedNotAccepted.Series.Add(totalSeries);

            ChartTrimestreDevisMontantAcceptedNotAccepted.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreDevisMontantAcceptedNotAccepted.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var devisTotalPerQuarter = DevisMgr.getSUMDevisTotalPerQuarter();
            for (var i = 0; i < (devisTotalPerQuarter.Length - devisTotalPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var devisTotalAndYear = devisTotalPerQuarter.Split(';')[i];

                xValues.Add(devisTotalAndYear.Split('|')[1] + "-T" + devisTotalAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(devisTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            // The first series is bound here, before the second series exists; the second series
            // gets points only from its own lists further down.
            ChartTrimestreDevisMontantAcceptedNotAccepted.Series["TOTAL"].Points.DataBindXY(xValues, yValues);

            // Each series has its own label list. If one text holds fewer records than the other,
            // the two series end up with different numbers of points.
            var xValuesPaid = new List<string>();
            var yValuesPaid = new List<string>();

            var paidSeries = new Series
            {
                Name = "DEVISACCEPTED",
                LegendText = "Montant DEVIS Acceptés par Trimestre",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreDevisMontantAcceptedNotAccepted.Series.Add(paidSeries);

            // These lines repeat the grid settings made above. They act on the shared chart area,
            // not on a series, so running them twice changes nothing.
            ChartTrimestreDevisMontantAcceptedNotAccepted.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreDevisMontantAcceptedNotAccepted.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            // Each record is expected in the same value|field|field layout as the total text, so
            // its labels line up with the "TOTAL" labels.
            var devisPaidPerQuarter = DevisMgr.getSUMDevisAcceptedPerQuarter();
            for (var i = 0; i < (devisPaidPerQuarter.Length - devisPaidPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var devisPaidAndYear = devisPaidPerQuarter.Split(';')[i];

                xValuesPaid.Add(devisPaidAndYear.Split('|')[1] + "-T" + devisPaidAndYear.Split('|')[2]);
                yValuesPaid.Add(FormatMgr.FnFormatNumber(devisPaidAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreDevisMontantAcceptedNotAccepted.Series["DEVISACCEPTED"].Points.DataBindXY(xValuesPaid, yValuesPaid);
        }

        /// <summary>
        /// Uses the same two-series layout as FnFillChartTrimDevisMontant, but with devis counts:
        /// "TOTAL" from getCountDevisTotaPerQuarter and "DEVISACCEPTED" from
        /// getCountDevisAcceptedPerQuarter. Counts are still passed through FnFormatNumber and the
        /// comma replacement.
        /// </summary>
        private void FnFillChartTrimDevisCount()
        {
            ChartTrimestreDevisAccepte.Series.Clear();

            var xValues = new List<string>();
            var yValues = new List<string>();

            var totalSeries = new Series
            {
                Name = "TOTAL",
                LegendText = "#DEVIS par Trimestre",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreDevisAccepte.Series.Add(totalSeries);

            ChartTrimestreDevisAccepte.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreDevisAccepte.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var devisTotalPerQuarter = DevisMgr.getCountDevisTotaPerQuarter();
            for (var i = 0; i < (devisTotalPerQuarter.Length - devisTotalPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var devisTotalAndYear = devisTotalPerQuarter.Split(';')[i];

                xValues.Add(devisTotalAndYear.Split('|')[1] + "-T" + devisTotalAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(devisTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreDevisAccepte.Series["TOTAL"].Points.DataBindXY(xValues, yValues);

            var xValuesPaid = new List<string>();
            var yValuesPaid = new List<string>();

            var paidSeries = new Series
            {
                Name = "DEVISACCEPTED",
                LegendText = "#DEVIS Acceptés par Trimestre",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreDevisAccepte.Series.Add(paidSeries);

            ChartTrimestreDevisAccepte.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreDevisAccepte.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            // The series bound from this text is looked up as "DEVISACCEPTED", so its Name above
            // must not change independently.
            var devisPaidPerQuarter = DevisMgr.getCountDevisAcceptedPerQuarter();
            for (var i = 0; i < (devisPaidPerQuarter.Length - devisPaidPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var factureTotalAndYear = devisPaidPerQuarter.Split(';')[i];

                xValuesPaid.Add(factureTotalAndYear.Split('|')[1] + "-T" + factureTotalAndYear.Split('|')[2]);
                yValuesPaid.Add(FormatMgr.FnFormatNumber(factureTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreDevisAccepte.Series["DEVISACCEPTED"].Points.DataBindXY(xValuesPaid, yValuesPaid);
        }

        /// <summary>
        /// Puts "TOTAL" and "PAID" facture amount series on one chart. The grid settings come only
        /// after both series are added, which works the same because they apply to the chart area.
        /// </summary>
        private void FnFillChartTrimestreFacturesMontantPayeNotPayeMontantPayeNotPaye()
        {
            ChartTrimestreFacturesMontantPaidNotPaid.Series.Clear();

            var xValues = new List<string>();
            var yValues = new List<string>();

            var totalSeries = new Series
            {
                Name = "TOTAL",
                LegendText = "FACTURES: Montant Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreFacturesMontantPaidNotPaid.Series.Add(totalSeries);

            // The total text is parsed first and the paid text second, and each fills its own pair
            // of lists.
            var totalSumPerQuarter = FactureMgr.getFactureMontantTotalPerQuarter();
            for (var i = 0; i < (totalSumPerQuarter.Length - totalSumPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var factureTotalAndYear = totalSumPerQuarter.Split(';')[i];

                xValues.Add(factureTotalAndYear.Split('|')[1] + "-T" + factureTotalAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(factureTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreFacturesMontantPaidNotPaid.Series["TOTAL"].Points.DataBindXY(xValues, yValues);

            var xValuesPaid = new List<string>();
            var yValuesPaid = new List<string>();

            var paidSeries = new Series
            {
                Name = "PAID",
                LegendText = "FACTURES Payées: Montant Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreFacturesMontantPaidNotPaid.Series.Add(paidSeries);

            ChartTrimestreFacturesMontantPaidNotPaid.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreFacturesMontantPaidNotPaid.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            // The records are read with the same ';' count and '|' field positions as the total
            // text above.
            var paidSumPerQuarter = FactureMgr.getFactureMontantPaidPerQuarter();
            for (var i = 0; i < (paidSumPerQuarter.Length - paidSumPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var factureTotalAndYear = paidSumPerQuarter.Split(';')[i];

                xValuesPaid.Add(factureTotalAndYear.Split('|')[1] + "-T" + factureTotalAndYear.Split('|')[2]);
                yValuesPaid.Add(FormatMgr.FnFormatNumber(factureTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreFacturesMontantPaidNotPaid.Series["PAID"].Points.DataBindXY(xValuesPaid, yValuesPaid);
        }

        /// <summary>
        /// Plots facture counts as two series: "TOTAL" from getFactureTotalPerQuarter and "PAID"
        /// from getFacturePaidPerQuarter, with the same parsing and label format as the amount
        /// charts.
        /// </summary>
        private void FnFillChartTrimFactureCount()
        {
            ChartTrimestreFactures.Series.Clear();

            var xValues = new List<string>();
            var yValues = new List<string>();

            var totalSeries = new Series
            {
                Name = "TOTAL",
                LegendText = "#FACTURES: Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreFactures.Series.Add(totalSeries);

            // A count record such as "12|2023|3;" gives the label "2023-T3" and the value text
            // derived from "12".
            var totalCountPerQuarter = FactureMgr.getFactureTotalPerQuarter();
            for (var i = 0; i < (totalCountPerQuarter.Length - totalCountPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var factureTotalAndYear = totalCountPerQuarter.Split(';')[i];

                xValues.Add(factureTotalAndYear.Split('|')[1] + "-T" + factureTotalAndYear.Split('|')[2]);
                yValues.Add(FormatMgr.FnFormatNumber(factureTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreFactures.Series["TOTAL"].Points.DataBindXY(xValues, yValues);

            var xValuesPaid = new List<string>();
            var yValuesPaid = new List<string>();

            var paidSeries = new Series
            {
                Name = "PAID",
                LegendText = "#FACTURES Payées: Trimestriel",
                IsValueShownAsLabel = true,
                YValueType = ChartValueType.Double
            };
            ChartTrimestreFactures.Series.Add(paidSeries);

            ChartTrimestreFactures.ChartAreas["ChartArea1"].AxisX.MajorGrid.Enabled = false;
            ChartTrimestreFactures.ChartAreas["ChartArea1"].AxisY.MajorGrid.Enabled = false;

            var paidCountPerQuarter = FactureMgr.getFacturePaidPerQuarter();
            for (var i = 0; i < (paidCountPerQuarter.Length - paidCountPerQuarter.Replace(";", "").Length) / 1; i++)
            {
                var factureTotalAndYear = paidCountPerQuarter.Split(';')[i];

                xValuesPaid.Add(factureTotalAndYear.Split('|')[1] + "-T" + factureTotalAndYear.Split('|')[2]);
                yValuesPaid.Add(FormatMgr.FnFormatNumber(factureTotalAndYear.Split('|')[0]).Replace(',', '.'));
            }

            ChartTrimestreFactures.Series["PAID"].Points.DataBindXY(xValuesPaid, yValuesPaid);
        }

        /// <summary>
        /// The designer wires the Click event of all eight charts to this handler, so sender is one
        /// of them and the cast to Chart holds.
        /// </summary>
        private void Chart_Click(object sender, EventArgs e)
        {
            var frmBigStats = new FrmBigStats((Chart)sender);
            // ShowDialog blocks until FrmBigStats closes. Close runs only after that, so
            // dismissing the enlarged view also closes this form.
            frmBigStats.ShowDialog();
            Close();
        }
    }
}
