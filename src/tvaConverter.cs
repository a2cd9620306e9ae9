using System;
using System.Globalization;

namespace ValvoTo
{
    /// <summary>
    /// Code TVA imprimé à côté du taux dans les tableaux des devis et factures : le numéro de
    /// grille de la déclaration TVA belge (00 : 0%, 01 : 6%, 02 : 12%, 03 : 21%).
    /// </summary>
    static class tvaConverter
    {
        /// <summary>
        /// Le taux arrive tel que lu dans la base ("21", "21.00", "6,0"). Un taux sans grille
        /// (5.5, 10, 20) ou illisible est rendu tel quel.
        /// </summary>
        public static string ConvertTVAtoCode(string tva)
        {
            decimal taux;
            if (!decimal.TryParse(tva.Replace(',', '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out taux))
            {
                return tva;
            }

            if (taux == 0) { return "00"; }
            if (taux == 6) { return "01"; }
            if (taux == 12) { return "02"; }
            if (taux == 21) { return "03"; }

            return tva;
        }
    }
}
