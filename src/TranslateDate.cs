using System;

namespace ValvoTo
{
    /// <summary>
    /// Dates de la base (AAAA-MM-JJ) montrées en JJ-MM-AAAA dans les listings et les textes.
    /// </summary>
    static class TranslateDate
    {
        /// <summary>
        /// "2024-03-15" donne "15-03-2024". Un texte qui ne commence pas par une date AAAA-MM-JJ
        /// (une date vide, par exemple) est rendu tel quel ; une heure éventuelle après la date
        /// est laissée de côté.
        /// </summary>
        public static string TranslateYYYYMMDDtoDDMMYYYY(string date)
        {
            if (date.Length >= 10 && date.Substring(4, 1) == "-" && date.Substring(7, 1) == "-")
            {
                return date.Substring(8, 2) + "-" + date.Substring(5, 2) + "-" + date.Substring(0, 4);
            }
            return date;
        }
    }
}
