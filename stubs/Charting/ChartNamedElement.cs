// Remplacement simple du contrôle graphique de .NET Framework, dont la version de Mono n'est pas implémentée.
// Élément nommé (zone, légende, série) et sa collection, où l'on retrouve un élément par son nom.
using System;
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get
            {
                foreach (T element in this)
                    if (element.Name == name)
                        return element;
                throw new ArgumentException("Aucun élément nommé « " + name + " » dans la collection.");
            }
        }
    }
}
