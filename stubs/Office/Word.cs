// Remplaçant du programme Word (Microsoft.Office.Interop.Word) pour ce projet : seuls les membres
// appelés par src/ (ConvertToPDF, docxMgr, FrmFicheFactureWithoutDevis) existent. Il reste inerte
// (le document ouvert n'a ni tables, ni paragraphes, ni sections ; Save, Close et Quit ne font rien),
// sauf SaveAs au format PDF qui passe la main au convertisseur sans écran de LibreOffice
// (soffice --headless --convert-to pdf), pour que le PDF existe bien au chemin demandé.
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSaveFormat
    {
        wdFormatPDF = 17
    }

    public enum WdHeaderFooterIndex
    {
        wdHeaderFooterPrimary = 1
    }

    public class Application
    {
        public bool Visible { get; set; }

        public Documents Documents { get; } = new Documents();

        public Selection Selection { get; } = new Selection();

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Documents
    {
        // Appel COM avec ref (ConvertToPDF)
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            // Opening never reads or checks the file, so a path that does not exist still gives a
            // Document here, unlike Word, which fails on a missing file; the path is only used
            // later by SaveAs.
            return new Document((string)FileName);
        }

        // Appel COM sans ref (docxMgr)
        public Document Open(object FileName, object ConfirmConversions, object ReadOnly, object AddToRecentFiles,
            object PasswordDocument, object PasswordTemplate, object Revert, object WritePasswordDocument,
            object WritePasswordTemplate, object Format, object Encoding, object Visible,
            object OpenAndRepair, object DocumentDirection, object NoEncodingDialog, object XMLTransform)
        {
            return new Document((string)FileName);
        }
    }

    public class Document
    {
        // Une conversion LibreOffice à la fois : elles partagent le même profil (dossier temporaire valvoto-soffice)
        private static readonly object verrou = new object();

        private readonly string chemin;

        internal Document(string chemin)
        {
            this.chemin = chemin;
        }

        public PageSetup PageSetup { get; } = new PageSetup();
        public Tables Tables { get; } = new Tables();
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public Sections Sections { get; } = new Sections();

        public void Activate()
        {
        }

        public void Save()
        {
        }

        public void PrintOut()
        {
            // Printing only writes a console line in this stub, whereas Word sends the document to
            // the printer.
            Console.WriteLine("Word (remplaçant) : impression de " + chemin);
        }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
        }

        // Seul le format PDF existe ici (WdSaveFormat) : LibreOffice écrit le PDF dans un dossier
        // de travail, puis il est copié au chemin demandé.
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
            ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
            ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding,
            ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // Word saves the open document with any edits made through its object model; here the
            // file on disk at the opening path is converted as it stands, and every argument
            // except FileName is ignored, FileFormat included.
            string source = Path.GetFullPath(chemin);
            string cible = Path.GetFullPath((string)FileName);
            string travail = Path.Combine(Path.GetTempPath(), "valvoto-soffice");
            string sortie = Path.Combine(travail, "pdf");
            string pdf = Path.Combine(sortie, Path.GetFileNameWithoutExtension(source) + ".pdf");

            lock (verrou)
            {
                Directory.CreateDirectory(sortie);
                ProcessStartInfo info = new ProcessStartInfo("soffice",
                    "\"-env:UserInstallation=file://" + Path.Combine(travail, "profil") + "\"" +
                    " --headless --convert-to pdf --outdir \"" + sortie + "\" \"" + source + "\"");
                info.UseShellExecute = false;
                using (Process p = Process.Start(info))
                {
                    p.WaitForExit();
                }
                if (!File.Exists(pdf))
                {
                    throw new IOException("Word (remplaçant) : LibreOffice n'a pas converti " + source);
                }
                File.Copy(pdf, cible, true);
                File.Delete(pdf);
            }
        }
    }

    public class PageSetup
    {
        public float HeaderDistance { get; set; }
        public float FooterDistance { get; set; }
        public int DifferentFirstPageHeaderFooter { get; set; }
        public float PageWidth { get; set; }
    }

    // Collections parcourues par foreach ; ici toujours vides
    public class Tables : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new Table[0].GetEnumerator(); }
    }

    public class Rows : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new Row[0].GetEnumerator(); }
    }

    public class Cells : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new Cell[0].GetEnumerator(); }
    }

    public class Paragraphs : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new Paragraph[0].GetEnumerator(); }
    }

    public class Sections : IEnumerable
    {
        public IEnumerator GetEnumerator() { return new Section[0].GetEnumerator(); }
    }

    public class Table
    {
        public Rows Rows { get; } = new Rows();
    }

    public class Row
    {
        public int AllowBreakAcrossPages { get; set; }
        public Cells Cells { get; } = new Cells();
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }

    public class Paragraph
    {
        public Range Range { get; } = new Range();
        public ParagraphFormat Format { get; } = new ParagraphFormat();
    }

    public class ParagraphFormat
    {
        public int KeepWithNext { get; set; }
        public int KeepTogether { get; set; }
        public float SpaceAfter { get; set; }
    }

    public class Range
    {
        public string Text { get; set; } = "";
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        public InlineShapes InlineShapes { get; } = new InlineShapes();

        public void Select()
        {
        }
    }

    public class Section
    {
        public PageSetup PageSetup { get; } = new PageSetup();
        public HeadersFooters Headers { get; } = new HeadersFooters();
        public HeadersFooters Footers { get; } = new HeadersFooters();
    }

    public class HeadersFooters
    {
        private readonly HeaderFooter principal = new HeaderFooter();

        public HeaderFooter this[WdHeaderFooterIndex Index]
        {
            get { return principal; }
        }
    }

    public class HeaderFooter
    {
        public Range Range { get; } = new Range();
        public Shapes Shapes { get; } = new Shapes();
    }

    public class Shapes
    {
        public Shape AddPicture(string FileName, object LinkToFile, object SaveWithDocument, object Left, object Top,
            object Width, object Height, object Anchor)
        {
            // No picture is inserted and all arguments are ignored, so the returned Shape keeps
            // zero position and size, unlike Word, which adds the image and sizes the shape.
            return new Shape();
        }
    }

    public class InlineShapes
    {
        public InlineShape AddPicture(string FileName, object LinkToFile, object SaveWithDocument, object Range)
        {
            return new InlineShape();
        }
    }

    public class InlineShape
    {
        public Shape ConvertToShape()
        {
            return new Shape();
        }
    }

    public class Shape
    {
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        public void Select(object Replace)
        {
        }
    }

    public class Selection
    {
        public void Delete(object Unit, object Count)
        {
        }
    }
}
