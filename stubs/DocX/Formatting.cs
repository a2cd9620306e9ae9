// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : mise en forme du
// texte d'un paragraphe, traduite en propriétés de texte de DocumentFormat.OpenXml.
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// Soulignement du texte.
    /// </summary>
    public enum UnderlineStyle
    {
        singleLine
    }

    /// <summary>
    /// Mise en forme donnée à InsertParagraph : police, taille et position en points, soulignement.
    /// </summary>
    public class Formatting
    {
        public System.Drawing.FontFamily FontFamily { get; set; }
        public double? Size { get; set; }
        /// <summary>Élévation du texte au-dessus de la ligne de base, en points.</summary>
        public int? Position { get; set; }
        public UnderlineStyle? UnderlineStyle { get; set; }

        /// <summary>
        /// Les propriétés de texte Word de cette mise en forme.
        /// </summary>
        internal W.RunProperties EnProprietes()
        {
            W.RunProperties rPr = new W.RunProperties();
            if (FontFamily != null)
            {
                rPr.RunFonts = Police(FontFamily);
            }
            if (Position.HasValue)
            {
                rPr.Position = new W.Position { Val = (Position.Value * 2).ToString() };
            }
            if (Size.HasValue)
            {
                rPr.FontSize = new W.FontSize { Val = DemiPoints(Size.Value) };
                rPr.FontSizeComplexScript = new W.FontSizeComplexScript { Val = DemiPoints(Size.Value) };
            }
            if (UnderlineStyle.HasValue)
            {
                rPr.Underline = new W.Underline { Val = W.UnderlineValues.Single };
            }
            return rPr;
        }

        internal static W.RunFonts Police(System.Drawing.FontFamily famille)
        {
            // Le nom est celui que System.Drawing donne à la famille sur cette machine.
            return new W.RunFonts { Ascii = famille.Name, HighAnsi = famille.Name, ComplexScript = famille.Name, EastAsia = famille.Name };
        }

        internal static string DemiPoints(double taille)
        {
            return ((int)System.Math.Round(taille * 2)).ToString();
        }
    }
}
