// Remplacement simple du contrôle graphique de .NET Framework, dont la version de Mono n'est pas implémentée.
// Légende : seul son nom est retenu ; le graphique dessine une légende unique à droite.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Legend : ChartNamedElement
    {
    }
}
