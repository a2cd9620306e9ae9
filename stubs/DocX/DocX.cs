// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : seuls les membres
// appelés par src/ (docxMgr, settingMgr) existent, et le fichier .docx est écrit avec DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// Type de document à créer (docxMgr ne crée que des documents).
    /// </summary>
    public enum DocumentTypes
    {
        Document
    }

    /// <summary>
    /// Un document Word tenu en mémoire jusqu'à Save, qui l'écrit au chemin donné à Create.
    /// </summary>
    public class DocX
    {
        // Page A4 en vingtièmes de point.
        private const int LargeurPage = 11906;
        private const int HauteurPage = 16838;

        private readonly string chemin;
        internal readonly W.Body corps = new W.Body();
        private readonly List<Image> images = new List<Image>();
        private readonly List<Table> tables = new List<Table>();
        private uint dernierIdDessin = 0;

        /// <summary>Marges de la page, en points.</summary>
        public float MarginTop { get; set; }
        public float MarginRight { get; set; }
        public float MarginBottom { get; set; }
        public float MarginLeft { get; set; }

        public Headers Headers { get; private set; }
        public Footers Footers { get; private set; }

        private DocX(string filename)
        {
            chemin = filename;
            // Marges d'un pouce tant que l'appelant ne les change pas.
            MarginTop = 72f;
            MarginRight = 72f;
            MarginBottom = 72f;
            MarginLeft = 72f;
        }

        /// <summary>
        /// Crée un document vide ; rien n'est écrit sur le disque avant Save.
        /// </summary>
        public static DocX Create(string filename, DocumentTypes documentType)
        {
            return new DocX(filename);
        }

        /// <summary>
        /// Met l'image lue dans le flux dans le document (elle y entre même si elle n'est jamais placée).
        /// </summary>
        public Image AddImage(Stream stream)
        {
            Image image = new Image(this, "rIdImg" + (images.Count + 1), stream);
            images.Add(image);
            return image;
        }

        /// <summary>
        /// Crée l'en-tête des pages ; Headers.odd sert à toutes les pages.
        /// </summary>
        public void AddHeaders()
        {
            Headers = new Headers(new Header());
        }

        /// <summary>
        /// Crée le pied des pages ; Footers.odd sert à toutes les pages.
        /// </summary>
        public void AddFooters()
        {
            Footers = new Footers(new Footer());
        }

        /// <summary>
        /// Ajoute à la fin du corps un paragraphe portant le texte dans la mise en forme donnée.
        /// </summary>
        public Paragraph InsertParagraph(string text, bool trackChanges, Formatting formatting)
        {
            W.Paragraph p = new W.Paragraph();
            corps.Append(p);
            Paragraph paragraphe = new Paragraph(p);
            paragraphe.AjouterTexte(text, formatting);
            return paragraphe;
        }

        /// <summary>
        /// Prépare un tableau de rowCount lignes sur columnCount colonnes ; il n'entre dans le
        /// document qu'avec InsertTable.
        /// </summary>
        public Table AddTable(int rowCount, int columnCount)
        {
            return new Table(rowCount, columnCount);
        }

        /// <summary>
        /// Ajoute le tableau à la fin du corps.
        /// </summary>
        public void InsertTable(Table t)
        {
            corps.Append(t.xml);
            tables.Add(t);
        }

        internal uint NouvelIdDessin()
        {
            dernierIdDessin++;
            return dernierIdDessin;
        }

        /// <summary>Largeur utile de la page (entre les marges), en vingtièmes de point.</summary>
        internal int LargeurTexte
        {
            get { return LargeurPage - (int)(MarginLeft * 20) - (int)(MarginRight * 20); }
        }

        /// <summary>
        /// Écrit le fichier .docx au chemin donné à Create (le dossier doit exister).
        /// </summary>
        public void Save()
        {
            using (WordprocessingDocument paquet = WordprocessingDocument.Create(chemin, WordprocessingDocumentType.Document))
            {
                MainDocumentPart principal = paquet.AddMainDocumentPart();

                // Toutes les images ajoutées entrent dans le paquet, sous l'identifiant que leurs dessins citent.
                foreach (Image image in images)
                {
                    ImagePart partieImage = principal.AddImagePart(image.typeContenu, image.id);
                    using (MemoryStream flux = new MemoryStream(image.octets))
                    {
                        partieImage.FeedData(flux);
                    }
                }

                // La copie écrite reçoit les largeurs calculées ; les tableaux du corps y sont dans l'ordre des InsertTable.
                W.Body body = (W.Body)corps.CloneNode(true);
                List<W.Table> copies = body.Elements<W.Table>().ToList();
                for (int i = 0; i < tables.Count; i++)
                {
                    tables[i].CalculerGrille(copies[i], LargeurTexte);
                }
                W.SectionProperties section = new W.SectionProperties();

                if (Headers != null)
                {
                    HeaderPart partieEntete = principal.AddNewPart<HeaderPart>();
                    partieEntete.Header = (W.Header)Headers.odd.xml.CloneNode(true);
                    LierImages(principal, partieEntete, partieEntete.Header);
                    section.Append(new W.HeaderReference { Type = W.HeaderFooterValues.Default, Id = principal.GetIdOfPart(partieEntete) });
                }
                if (Footers != null)
                {
                    FooterPart partiePied = principal.AddNewPart<FooterPart>();
                    partiePied.Footer = (W.Footer)Footers.odd.xml.CloneNode(true);
                    LierImages(principal, partiePied, partiePied.Footer);
                    section.Append(new W.FooterReference { Type = W.HeaderFooterValues.Default, Id = principal.GetIdOfPart(partiePied) });
                }

                section.Append(new W.PageSize { Width = (UInt32Value)(uint)LargeurPage, Height = (UInt32Value)(uint)HauteurPage });
                section.Append(new W.PageMargin
                {
                    Top = (int)(MarginTop * 20),
                    Right = (UInt32Value)(uint)(MarginRight * 20),
                    Bottom = (int)(MarginBottom * 20),
                    Left = (UInt32Value)(uint)(MarginLeft * 20),
                    Header = (UInt32Value)720U,
                    Footer = (UInt32Value)720U,
                    Gutter = (UInt32Value)0U
                });
                body.Append(section);

                // Les styles des designs de tableau employés.
                List<TableDesign> designs = tables.Where(t => t.design.HasValue).Select(t => t.design.Value).Distinct().ToList();
                if (designs.Count > 0)
                {
                    StyleDefinitionsPart partieStyles = principal.AddNewPart<StyleDefinitionsPart>();
                    W.Styles styles = new W.Styles();
                    foreach (TableDesign design in designs)
                    {
                        styles.Append(Table.StyleDuDesign(design));
                    }
                    partieStyles.Styles = styles;
                }

                W.Document document = new W.Document(body);
                document.AddNamespaceDeclaration("r", "http://schemas.openxmlformats.org/officeDocument/2006/relationships");
                document.AddNamespaceDeclaration("wp", "http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing");
                document.AddNamespaceDeclaration("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
                document.AddNamespaceDeclaration("pic", "http://schemas.openxmlformats.org/drawingml/2006/picture");
                principal.Document = document;
            }
        }

        /// <summary>
        /// Une image placée dans un en-tête ou un pied y est citée sous son identifiant : la partie
        /// reçoit une relation vers l'image du document sous ce même identifiant.
        /// </summary>
        private static void LierImages(MainDocumentPart principal, OpenXmlPart partie, OpenXmlElement racine)
        {
            foreach (string id in racine.Descendants<A.Blip>().Select(b => b.Embed.Value).Distinct())
            {
                partie.AddPart(principal.GetPartById(id), id);
            }
        }
    }
}
