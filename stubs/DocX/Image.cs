// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : images du document
// et leurs dessins en ligne, écrits avec DocumentFormat.OpenXml.
using System;
using System.Drawing.Imaging;
using System.IO;

using DocumentFormat.OpenXml.Packaging;

using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace Novacode
{
    /// <summary>
    /// Une image du document (ajoutée par DocX.AddImage).
    /// </summary>
    public class Image
    {
        private const long EmuParPouce = 914400;

        private readonly DocX document;
        internal readonly string id;
        internal readonly byte[] octets;
        internal readonly ImagePartType typeContenu;
        // Taille naturelle (pixels selon la résolution de l'image), en EMU.
        internal readonly long largeur;
        internal readonly long hauteur;

        internal Image(DocX document, string id, Stream flux)
        {
            this.document = document;
            this.id = id;

            MemoryStream copie = new MemoryStream();
            flux.CopyTo(copie);
            octets = copie.ToArray();

            using (MemoryStream lecture = new MemoryStream(octets))
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(lecture))
            {
                typeContenu = TypeContenu(img.RawFormat);
                float dpiX = img.HorizontalResolution > 0 ? img.HorizontalResolution : 96f;
                float dpiY = img.VerticalResolution > 0 ? img.VerticalResolution : 96f;
                largeur = (long)(img.Width * EmuParPouce / dpiX);
                hauteur = (long)(img.Height * EmuParPouce / dpiY);
            }
        }

        private static ImagePartType TypeContenu(ImageFormat format)
        {
            if (format.Guid == ImageFormat.Png.Guid) return ImagePartType.Png;
            if (format.Guid == ImageFormat.Jpeg.Guid) return ImagePartType.Jpeg;
            if (format.Guid == ImageFormat.Gif.Guid) return ImagePartType.Gif;
            if (format.Guid == ImageFormat.Bmp.Guid) return ImagePartType.Bmp;
            if (format.Guid == ImageFormat.Tiff.Guid) return ImagePartType.Tiff;
            throw new NotSupportedException("Format d'image non pris en charge : " + format);
        }

        /// <summary>
        /// Une image placée à sa taille naturelle, prête pour Paragraph.AppendPicture.
        /// </summary>
        public Picture CreatePicture()
        {
            return new Picture(document, this);
        }
    }

    /// <summary>
    /// Une image placée, que Paragraph.AppendPicture met en ligne dans le texte.
    /// </summary>
    public class Picture
    {
        private readonly DocX document;
        private readonly Image image;

        internal Picture(DocX document, Image image)
        {
            this.document = document;
            this.image = image;
        }

        /// <summary>
        /// Le dessin en ligne qui cite l'image par son identifiant.
        /// </summary>
        internal DW.Inline EnDessin()
        {
            uint n = document.NouvelIdDessin();
            string nom = "Image " + n;

            return new DW.Inline(
                new DW.Extent { Cx = image.largeur, Cy = image.hauteur },
                new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                new DW.DocProperties { Id = n, Name = nom },
                new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                new A.Graphic(
                    new A.GraphicData(
                        new PIC.Picture(
                            new PIC.NonVisualPictureProperties(
                                new PIC.NonVisualDrawingProperties { Id = n, Name = nom },
                                new PIC.NonVisualPictureDrawingProperties()),
                            new PIC.BlipFill(
                                new A.Blip { Embed = image.id },
                                new A.Stretch(new A.FillRectangle())),
                            new PIC.ShapeProperties(
                                new A.Transform2D(
                                    new A.Offset { X = 0L, Y = 0L },
                                    new A.Extents { Cx = image.largeur, Cy = image.hauteur }),
                                new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                    { Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture" }))
            {
                DistanceFromTop = 0U,
                DistanceFromBottom = 0U,
                DistanceFromLeft = 0U,
                DistanceFromRight = 0U
            };
        }
    }
}
