// Remplacement simple du contrôle graphique de .NET Framework, dont la version de Mono n'est pas implémentée.
// Série : ses points et la façon de la montrer.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series : ChartNamedElement
    {
        public DataPointCollection Points { get; } = new DataPointCollection();
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public bool IsValueShownAsLabel { get; set; }
        public ChartValueType YValueType { get; set; }
    }

    public enum SeriesChartType
    {
        Column,
        Pie
    }

    public enum ChartValueType
    {
        Auto,
        Double
    }
}
