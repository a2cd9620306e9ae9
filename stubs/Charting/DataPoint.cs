// Remplacement simple du contrôle graphique de .NET Framework, dont la version de Mono n'est pas implémentée.
// Points d'une série : une étiquette (la valeur X en texte) et une valeur Y.
using System.Collections;
using System.Collections.ObjectModel;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPoint
    {
        internal string Etiquette;
        internal double Valeur;

        public string LegendText { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>Remplace les points par les paires (X, Y) prises dans le même ordre ; seule la première liste Y compte.</summary>
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            Clear();
            IEnumerator y = yValues[0].GetEnumerator();
            foreach (object x in xValue)
            {
                y.MoveNext();
                Add(NouveauPoint(x, y.Current));
            }
        }

        public int AddXY(object xValue, params object[] yValue)
        {
            Add(NouveauPoint(xValue, yValue[0]));
            return Count - 1;
        }

        /// <summary>Une valeur Y en texte se lit avec le point comme séparateur décimal, quelle que soit la culture.</summary>
        private static DataPoint NouveauPoint(object x, object y)
        {
            return new DataPoint
            {
                Etiquette = Convert.ToString(x, CultureInfo.CurrentCulture),
                Valeur = Convert.ToDouble(y, CultureInfo.InvariantCulture)
            };
        }
    }
}
