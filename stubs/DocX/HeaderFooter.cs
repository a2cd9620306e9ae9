// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : en-têtes et pieds
// de page, écrits avec DocumentFormat.OpenXml.
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// En-tête des pages.
    /// </summary>
    public class Header
    {
        internal readonly W.Header xml = new W.Header();

        /// <summary>
        /// Ajoute un paragraphe vide à la fin de l'en-tête.
        /// </summary>
        public Paragraph InsertParagraph()
        {
            W.Paragraph p = new W.Paragraph();
            xml.Append(p);
            return new Paragraph(p);
        }
    }

    /// <summary>
    /// Pied des pages.
    /// </summary>
    public class Footer
    {
        internal readonly W.Footer xml = new W.Footer();

        /// <summary>
        /// Ajoute un paragraphe vide à la fin du pied.
        /// </summary>
        public Paragraph InsertParagraph()
        {
            W.Paragraph p = new W.Paragraph();
            xml.Append(p);
            return new Paragraph(p);
        }
    }

    /// <summary>
    /// Les en-têtes du document ; odd est celui de toutes les pages.
    /// </summary>
    public class Headers
    {
        public Header odd;

        internal Headers(Header odd)
        {
            this.odd = odd;
        }
    }

    /// <summary>
    /// Les pieds du document ; odd est celui de toutes les pages.
    /// </summary>
    public class Footers
    {
        public Footer odd;

        internal Footers(Footer odd)
        {
            this.odd = odd;
        }
    }
}
