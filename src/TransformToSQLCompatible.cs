using System;
using System.Text;

namespace ValvoTo
{
    /// <summary>
    /// Nettoie un texte saisi (ou copié-collé) avant qu'il soit mis tel quel entre apostrophes dans
    /// une requête SQL envoyée aux pages PHP.
    /// </summary>
    static class TransformToSQLCompatible
    {
        /// <summary>
        /// L'apostrophe, qui fermerait le texte SQL, devient l'apostrophe typographique (’) : le
        /// français reste lisible, "l'entreprise" donne "l’entreprise". Devient une espace chaque
        /// autre caractère qui casserait la requête ou la réponse : la barre oblique inverse
        /// (échappement SQL), '|' et ';' (séparateurs des champs et des lignes des réponses) et les
        /// caractères de contrôle d'un copier-coller (tabulation...). Les retours à la ligne restent.
        /// </summary>
        public static string RemoveWrongChar(string texte)
        {
            StringBuilder res = new StringBuilder(texte.Length);
            foreach (char c in texte)
            {
                if (c == '\'')
                {
                    res.Append('\u2019');
                }
                else if (c == '\\' || c == '|' || c == ';'
                    || (char.IsControl(c) && c != '\r' && c != '\n'))
                {
                    res.Append(' ');
                }
                else
                {
                    res.Append(c);
                }
            }
            return res.ToString();
        }
    }
}
