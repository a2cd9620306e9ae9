using System;
using System.Globalization;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Champ numérique qui lit et écrit ses valeurs au format SQL (point décimal), quelle que soit
    /// la culture du poste.
    /// </summary>
    class myNumUpDown : NumericUpDown
    {
        /// <summary>
        /// Met la valeur lue dans la base ("12.50", ou "12,50"). Une valeur illisible ou hors des
        /// bornes lève une exception, que les appelants attrapent.
        /// </summary>
        public void setValue(string valeurSQL)
        {
            this.Value = decimal.Parse(valeurSQL.Replace(',', '.'), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// La valeur avec un point décimal, prête pour un texte SQL : 12,5 donne "12.5".
        /// </summary>
        public string FromNumUpDownToSQLFormat()
        {
            return this.Value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
