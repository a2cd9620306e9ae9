// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : paragraphes, leur
// texte et leur mise en forme, écrits avec DocumentFormat.OpenXml.
using System.Linq;

using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// Alignement horizontal d'un paragraphe.
    /// </summary>
    public enum Alignment
    {
        left,
        center,
        right
    }

    /// <summary>
    /// Sens d'écriture d'un paragraphe.
    /// </summary>
    public enum Direction
    {
        LeftToRight
    }

    /// <summary>
    /// Espacement automatique avant et après un paragraphe ; None le retire.
    /// </summary>
    public enum LineSpacingTypeAuto
    {
        None
    }

    /// <summary>
    /// Un paragraphe du corps, d'une cellule, d'un en-tête ou d'un pied. Tout son état est dans le
    /// XML : deux objets Paragraph sur le même paragraphe voient la même chose.
    /// </summary>
    public class Paragraph
    {
        internal readonly W.Paragraph xml;

        internal Paragraph(W.Paragraph xml)
        {
            this.xml = xml;
        }

        private W.ParagraphProperties Proprietes
        {
            get
            {
                if (xml.ParagraphProperties == null)
                {
                    xml.ParagraphProperties = new W.ParagraphProperties();
                }
                return xml.ParagraphProperties;
            }
        }

        public Direction Direction
        {
            set
            {
                // Seul le sens gauche-droite existe ici : il est écrit explicitement.
                Proprietes.BiDi = new W.BiDi { Val = false };
            }
        }

        public Alignment Alignment
        {
            get
            {
                W.Justification jc = xml.ParagraphProperties == null ? null : xml.ParagraphProperties.Justification;
                if (jc == null || jc.Val == null) return Alignment.left;
                if (jc.Val.Value == W.JustificationValues.Center) return Alignment.center;
                if (jc.Val.Value == W.JustificationValues.Right) return Alignment.right;
                return Alignment.left;
            }
            set
            {
                W.JustificationValues val = W.JustificationValues.Left;
                if (value == Alignment.center) val = W.JustificationValues.Center;
                if (value == Alignment.right) val = W.JustificationValues.Right;
                Proprietes.Justification = new W.Justification { Val = val };
            }
        }

        /// <summary>
        /// Ajoute le texte à la fin du paragraphe ; "\r\n", "\r" et "\n" y deviennent des sauts de ligne.
        /// </summary>
        public Paragraph Append(string text)
        {
            AjouterTexte(text, null);
            return this;
        }

        /// <summary>
        /// Insère le texte dans le paragraphe, à sa fin.
        /// </summary>
        public void InsertText(string value)
        {
            AjouterTexte(value, null);
        }

        /// <summary>
        /// Place l'image en ligne à la fin du paragraphe.
        /// </summary>
        public Paragraph AppendPicture(Picture p)
        {
            xml.Append(new W.Run(new W.Drawing(p.EnDessin())));
            return this;
        }

        /// <summary>
        /// Police du dernier texte ajouté.
        /// </summary>
        public Paragraph Font(System.Drawing.FontFamily fontFamily)
        {
            W.RunProperties rPr = ProprietesDernierTexte();
            if (rPr != null)
            {
                rPr.RunFonts = Formatting.Police(fontFamily);
            }
            return this;
        }

        /// <summary>
        /// Taille, en points, du dernier texte ajouté.
        /// </summary>
        public Paragraph FontSize(double fontSize)
        {
            W.RunProperties rPr = ProprietesDernierTexte();
            if (rPr != null)
            {
                rPr.FontSize = new W.FontSize { Val = Formatting.DemiPoints(fontSize) };
                rPr.FontSizeComplexScript = new W.FontSizeComplexScript { Val = Formatting.DemiPoints(fontSize) };
            }
            return this;
        }

        /// <summary>
        /// Couleur du dernier texte ajouté.
        /// </summary>
        public Paragraph Color(System.Drawing.Color c)
        {
            W.RunProperties rPr = ProprietesDernierTexte();
            if (rPr != null)
            {
                rPr.Color = new W.Color { Val = Table.Hexa(c) };
            }
            return this;
        }

        /// <summary>
        /// None : pas d'espacement automatique avant ni après le paragraphe.
        /// </summary>
        public void SetLineSpacing(LineSpacingTypeAuto spacingTypeAuto)
        {
            W.SpacingBetweenLines espacement = Proprietes.SpacingBetweenLines;
            if (espacement == null)
            {
                espacement = new W.SpacingBetweenLines();
                Proprietes.SpacingBetweenLines = espacement;
            }
            espacement.BeforeAutoSpacing = false;
            espacement.AfterAutoSpacing = false;
        }

        /// <summary>
        /// Ajoute un passage de texte (avec sa mise en forme, s'il y en a une) à la fin du paragraphe.
        /// </summary>
        internal void AjouterTexte(string texte, Formatting formatting)
        {
            W.Run run = new W.Run();
            if (formatting != null)
            {
                run.RunProperties = formatting.EnProprietes();
            }

            string[] lignes = (texte ?? "").Replace("\r\n", "\n").Replace('\r', '\n').Split('\n');
            for (int i = 0; i < lignes.Length; i++)
            {
                if (i > 0)
                {
                    run.Append(new W.Break());
                }
                run.Append(new W.Text(lignes[i]) { Space = DocumentFormat.OpenXml.SpaceProcessingModeValues.Preserve });
            }
            xml.Append(run);
        }

        private W.RunProperties ProprietesDernierTexte()
        {
            W.Run dernier = xml.Elements<W.Run>().LastOrDefault();
            if (dernier == null)
            {
                return null;
            }
            if (dernier.RunProperties == null)
            {
                dernier.RunProperties = new W.RunProperties();
            }
            return dernier.RunProperties;
        }
    }
}
