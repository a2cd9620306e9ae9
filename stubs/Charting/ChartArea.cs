// Remplacement simple du contrôle graphique de .NET Framework, dont la version de Mono n'est pas implémentée.
// Zone de tracé, ses axes et leur quadrillage (retenus tels que le code les règle).
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }
}
