// Remplacement de la bibliothèque DocX (espace de noms Novacode) pour ce projet : tableaux, lignes,
// cellules, bordures et designs, écrits avec DocumentFormat.OpenXml.
using System.Collections.Generic;
using System.Linq;

using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// Largeur du tableau : Window occupe toute la largeur entre les marges, Contents suit le texte.
    /// </summary>
    public enum AutoFit
    {
        Contents,
        Window
    }

    /// <summary>
    /// Designs de tableau : ligne de titre pleine dans la couleur d'accent, texte blanc en gras,
    /// filet de la même couleur autour du tableau.
    /// </summary>
    public enum TableDesign
    {
        LightListAccent1,
        LightListAccent3
    }

    public enum BorderStyle
    {
        Tcbs_none,
        Tcbs_single
    }

    public enum BorderSize
    {
        one
    }

    public enum TableBorderType
    {
        Top,
        Bottom,
        Left,
        Right,
        InsideH,
        InsideV
    }

    public enum TableCellBorderType
    {
        Top,
        Bottom,
        Left,
        Right
    }

    public enum VerticalAlignment
    {
        Top
    }

    /// <summary>
    /// Une bordure : trait, épaisseur, écart au texte (en points) et couleur.
    /// </summary>
    public class Border
    {
        private readonly BorderStyle style;
        private readonly BorderSize taille;
        private readonly int espace;
        private readonly System.Drawing.Color couleur;

        public Border(BorderStyle tcbs, BorderSize size, int space, System.Drawing.Color color)
        {
            style = tcbs;
            taille = size;
            espace = space;
            couleur = color;
        }

        /// <summary>
        /// Cette bordure comme élément Word du type voulu (haut, bas, gauche, droite, intérieures).
        /// </summary>
        internal T EnElement<T>() where T : W.BorderType, new()
        {
            T b = new T();
            b.Val = style == BorderStyle.Tcbs_none ? W.BorderValues.None : W.BorderValues.Single;
            // BorderSize.one : le trait fin d'un demi-point (l'unité Word est le huitième de point).
            b.Size = 4U;
            b.Space = (uint)espace;
            b.Color = Table.Hexa(couleur);
            return b;
        }
    }

    /// <summary>
    /// Un tableau préparé par DocX.AddTable ; ses cellules ont chacune un paragraphe vide.
    /// Sans design ni bordure posée, il a un quadrillage noir simple.
    /// </summary>
    public class Table
    {
        internal readonly W.Table xml;
        private readonly int colonnes;
        internal TableDesign? design;
        // Window tant que l'appelant ne choisit pas : un tableau neuf occupe la largeur de la page.
        private AutoFit ajustement = AutoFit.Window;

        internal Table(int rowCount, int columnCount)
        {
            colonnes = columnCount;

            W.TableProperties tblPr = new W.TableProperties();
            tblPr.TableWidth = new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" };
            tblPr.TableBorders = new W.TableBorders(
                new W.TopBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" },
                new W.LeftBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" },
                new W.BottomBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" },
                new W.RightBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" },
                new W.InsideHorizontalBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" },
                new W.InsideVerticalBorder { Val = W.BorderValues.Single, Size = 4U, Space = 0U, Color = "000000" });
            tblPr.TableLayout = new W.TableLayout { Type = W.TableLayoutValues.Autofit };

            W.TableGrid grille = new W.TableGrid();
            for (int j = 0; j < columnCount; j++)
            {
                grille.Append(new W.GridColumn { Width = "0" });
            }

            xml = new W.Table(tblPr, grille);
            for (int i = 0; i < rowCount; i++)
            {
                xml.Append(NouvelleLigne());
            }
        }

        private W.TableRow NouvelleLigne()
        {
            W.TableRow ligne = new W.TableRow();
            for (int j = 0; j < colonnes; j++)
            {
                ligne.Append(new W.TableCell(new W.Paragraph()));
            }
            return ligne;
        }

        public List<Row> Rows
        {
            get { return xml.Elements<W.TableRow>().Select(r => new Row(r)).ToList(); }
        }

        public int RowCount
        {
            get { return xml.Elements<W.TableRow>().Count(); }
        }

        /// <summary>
        /// Ajoute une ligne vide à la fin du tableau.
        /// </summary>
        public void InsertRow()
        {
            xml.Append(NouvelleLigne());
        }

        public AutoFit AutoFit
        {
            set
            {
                ajustement = value;
                W.TableProperties tblPr = xml.GetFirstChild<W.TableProperties>();
                if (value == AutoFit.Window)
                {
                    tblPr.TableWidth = new W.TableWidth { Type = W.TableWidthUnitValues.Pct, Width = "5000" };
                }
                else
                {
                    tblPr.TableWidth = new W.TableWidth { Type = W.TableWidthUnitValues.Auto, Width = "0" };
                }
            }
        }

        /// <summary>
        /// Applique le style du design ; le quadrillage par défaut laisse place aux bordures du style.
        /// </summary>
        public TableDesign Design
        {
            set
            {
                design = value;
                W.TableProperties tblPr = xml.GetFirstChild<W.TableProperties>();
                tblPr.TableStyle = new W.TableStyle { Val = value.ToString() };
                tblPr.TableBorders = null;
                // La ligne de titre prend la mise en forme du style ; pas de bandes verticales.
                tblPr.TableLook = new W.TableLook { Val = "0420" };
            }
        }

        /// <summary>
        /// Pose une bordure du tableau (contour ou lignes intérieures).
        /// </summary>
        public void SetBorder(TableBorderType borderType, Border border)
        {
            W.TableProperties tblPr = xml.GetFirstChild<W.TableProperties>();
            if (tblPr.TableBorders == null)
            {
                tblPr.TableBorders = new W.TableBorders();
            }
            W.TableBorders b = tblPr.TableBorders;
            switch (borderType)
            {
                case TableBorderType.Top: b.TopBorder = border.EnElement<W.TopBorder>(); break;
                case TableBorderType.Bottom: b.BottomBorder = border.EnElement<W.BottomBorder>(); break;
                case TableBorderType.Left: b.LeftBorder = border.EnElement<W.LeftBorder>(); break;
                case TableBorderType.Right: b.RightBorder = border.EnElement<W.RightBorder>(); break;
                case TableBorderType.InsideH: b.InsideHorizontalBorder = border.EnElement<W.InsideHorizontalBorder>(); break;
                case TableBorderType.InsideV: b.InsideVerticalBorder = border.EnElement<W.InsideVerticalBorder>(); break;
            }
        }

        /// <summary>
        /// Largeurs de la grille (en vingtièmes de point), calculées ici parce que tous les
        /// traitements de texte ne font pas l'ajustement eux-mêmes à l'ouverture : chaque colonne
        /// voudrait la largeur donnée à une de ses cellules, sinon celle de son plus long texte, et
        /// ne descend pas sous son plus long mot. Contents garde ces largeurs (sans dépasser la
        /// page), Window étale le tableau sur toute la largeur utile. Le résultat va dans la copie
        /// écrite au fichier : la grille et la largeur de chaque cellule.
        /// </summary>
        internal void CalculerGrille(W.Table copie, int largeurTexte)
        {
            int[] voulue = new int[colonnes];
            int[] minimum = new int[colonnes];
            bool[] fixe = new bool[colonnes];
            foreach (W.TableRow ligne in copie.Elements<W.TableRow>())
            {
                int j = 0;
                foreach (W.TableCell cellule in ligne.Elements<W.TableCell>())
                {
                    W.TableCellWidth tcW = cellule.TableCellProperties == null ? null : cellule.TableCellProperties.TableCellWidth;
                    if (tcW != null && tcW.Type != null && tcW.Type.Value == W.TableWidthUnitValues.Dxa)
                    {
                        if (!fixe[j]) voulue[j] = 0;
                        fixe[j] = true;
                        voulue[j] = System.Math.Max(voulue[j], int.Parse(tcW.Width.Value));
                    }
                    int ligneMax, motMax;
                    MesurerTexte(cellule, out ligneMax, out motMax);
                    if (!fixe[j]) voulue[j] = System.Math.Max(voulue[j], ligneMax);
                    minimum[j] = System.Math.Max(minimum[j], motMax);
                    j++;
                }
            }
            for (int j = 0; j < colonnes; j++)
            {
                voulue[j] = System.Math.Max(voulue[j], minimum[j]);
            }

            int sommeVoulue = voulue.Sum();
            int sommeMin = minimum.Sum();
            int cible = ajustement == AutoFit.Window ? largeurTexte : System.Math.Min(sommeVoulue, largeurTexte);
            double[] largeurs = new double[colonnes];
            if (sommeVoulue >= cible)
            {
                // Trop large : chaque colonne cède une même part de ce qu'elle a au-dessus de son minimum.
                double part = sommeVoulue == sommeMin ? 0 : System.Math.Max(0.0, (double)(cible - sommeMin) / (sommeVoulue - sommeMin));
                for (int j = 0; j < colonnes; j++) largeurs[j] = minimum[j] + (voulue[j] - minimum[j]) * part;
            }
            else
            {
                // Window plus large que le texte : les colonnes sans largeur donnée prennent le surplus
                // en proportion de leur texte (toutes, s'il n'y en a pas).
                bool libres = fixe.Any(f => !f);
                int reference = 0;
                for (int j = 0; j < colonnes; j++) if (!libres || !fixe[j]) reference += voulue[j];
                for (int j = 0; j < colonnes; j++)
                {
                    largeurs[j] = voulue[j];
                    if (!libres || !fixe[j]) largeurs[j] += (double)(cible - sommeVoulue) * voulue[j] / reference;
                }
            }

            int k = 0;
            foreach (W.GridColumn colonne in copie.GetFirstChild<W.TableGrid>().Elements<W.GridColumn>())
            {
                colonne.Width = ((int)largeurs[k]).ToString();
                k++;
            }
            foreach (W.TableRow ligne in copie.Elements<W.TableRow>())
            {
                int j = 0;
                foreach (W.TableCell cellule in ligne.Elements<W.TableCell>())
                {
                    if (cellule.TableCellProperties == null)
                    {
                        cellule.TableCellProperties = new W.TableCellProperties();
                    }
                    cellule.TableCellProperties.TableCellWidth = new W.TableCellWidth { Type = W.TableWidthUnitValues.Dxa, Width = ((int)largeurs[j]).ToString() };
                    j++;
                }
            }
        }

        /// <summary>
        /// Estime la largeur (vingtièmes de point, marges de cellule comprises) de la plus longue
        /// ligne et du plus long mot d'une cellule, d'après la taille des caractères.
        /// </summary>
        private static void MesurerTexte(W.TableCell cellule, out int ligneMax, out int motMax)
        {
            const int marges = 216 + 60;
            ligneMax = marges;
            motMax = marges;
            foreach (W.Run run in cellule.Descendants<W.Run>())
            {
                // Taille en demi-points ; 10 points sans taille donnée.
                int demiPoints = 20;
                if (run.RunProperties != null && run.RunProperties.FontSize != null)
                {
                    demiPoints = int.Parse(run.RunProperties.FontSize.Val.Value);
                }
                // Un caractère fait environ 0,7 fois la taille (gras compris) : 0,7 x (demiPoints / 2) x 20.
                double parCaractere = demiPoints * 7.0;

                string texte = string.Concat(run.ChildElements.Select(e => e is W.Break ? "\n" : (e is W.Text ? ((W.Text)e).Text : "")));
                foreach (string l in texte.Split('\n'))
                {
                    ligneMax = System.Math.Max(ligneMax, marges + (int)(l.Length * parCaractere));
                    foreach (string mot in l.Split(' '))
                    {
                        motMax = System.Math.Max(motMax, marges + (int)(mot.Length * parCaractere));
                    }
                }
            }
        }

        /// <summary>
        /// Le style Word d'un design de tableau.
        /// </summary>
        internal static W.Style StyleDuDesign(TableDesign design)
        {
            string accent = design == TableDesign.LightListAccent3 ? "9BBB59" : "4F81BD";
            string nom = design == TableDesign.LightListAccent3 ? "Light List Accent 3" : "Light List Accent 1";

            W.Style style = new W.Style { Type = W.StyleValues.Table, StyleId = design.ToString() };
            style.Append(new W.StyleName { Val = nom });
            style.Append(new W.StyleTableProperties(
                new W.TableBorders(
                    new W.TopBorder { Val = W.BorderValues.Single, Size = 8U, Space = 0U, Color = accent },
                    new W.LeftBorder { Val = W.BorderValues.Single, Size = 8U, Space = 0U, Color = accent },
                    new W.BottomBorder { Val = W.BorderValues.Single, Size = 8U, Space = 0U, Color = accent },
                    new W.RightBorder { Val = W.BorderValues.Single, Size = 8U, Space = 0U, Color = accent }),
                new W.TableCellMarginDefault(
                    new W.TopMargin { Width = "0", Type = W.TableWidthUnitValues.Dxa },
                    new W.TableCellLeftMargin { Width = 108, Type = W.TableWidthValues.Dxa },
                    new W.BottomMargin { Width = "0", Type = W.TableWidthUnitValues.Dxa },
                    new W.TableCellRightMargin { Width = 108, Type = W.TableWidthValues.Dxa })));
            style.Append(new W.TableStyleProperties(
                new W.StyleRunProperties(new W.Bold(), new W.BoldComplexScript(), new W.Color { Val = "FFFFFF" }),
                new W.TableStyleConditionalFormattingTableCellProperties(
                    new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = accent }))
            { Type = W.TableStyleOverrideValues.FirstRow });
            return style;
        }

        internal static string Hexa(System.Drawing.Color c)
        {
            return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
        }
    }

    /// <summary>
    /// Une ligne de tableau.
    /// </summary>
    public class Row
    {
        private readonly W.TableRow xml;

        internal Row(W.TableRow xml)
        {
            this.xml = xml;
        }

        public List<Cell> Cells
        {
            get { return xml.Elements<W.TableCell>().Select(c => new Cell(c)).ToList(); }
        }

        /// <summary>
        /// false : la ligne ne se coupe pas entre deux pages.
        /// </summary>
        public bool BreakAcrossPages
        {
            set
            {
                if (xml.TableRowProperties == null)
                {
                    xml.TableRowProperties = new W.TableRowProperties();
                }
                xml.TableRowProperties.RemoveAllChildren<W.CantSplit>();
                if (!value)
                {
                    xml.TableRowProperties.Append(new W.CantSplit());
                }
            }
        }
    }

    /// <summary>
    /// Une cellule de tableau.
    /// </summary>
    public class Cell
    {
        private readonly W.TableCell xml;

        internal Cell(W.TableCell xml)
        {
            this.xml = xml;
        }

        private W.TableCellProperties Proprietes
        {
            get
            {
                if (xml.TableCellProperties == null)
                {
                    xml.TableCellProperties = new W.TableCellProperties();
                }
                return xml.TableCellProperties;
            }
        }

        public List<Paragraph> Paragraphs
        {
            get { return xml.Elements<W.Paragraph>().Select(p => new Paragraph(p)).ToList(); }
        }

        public VerticalAlignment VerticalAlignment
        {
            set
            {
                Proprietes.TableCellVerticalAlignment = new W.TableCellVerticalAlignment { Val = W.TableVerticalAlignmentValues.Top };
            }
        }

        /// <summary>
        /// Largeur de la cellule, en pixels d'écran (1/96 de pouce).
        /// </summary>
        public double Width
        {
            set
            {
                Proprietes.TableCellWidth = new W.TableCellWidth { Type = W.TableWidthUnitValues.Dxa, Width = ((int)(value * 15)).ToString() };
            }
        }

        public System.Drawing.Color FillColor
        {
            set
            {
                Proprietes.Shading = new W.Shading { Val = W.ShadingPatternValues.Clear, Color = "auto", Fill = Table.Hexa(value) };
            }
        }

        /// <summary>
        /// Pose une bordure de la cellule.
        /// </summary>
        public void SetBorder(TableCellBorderType borderType, Border border)
        {
            if (Proprietes.TableCellBorders == null)
            {
                Proprietes.TableCellBorders = new W.TableCellBorders();
            }
            W.TableCellBorders b = Proprietes.TableCellBorders;
            switch (borderType)
            {
                case TableCellBorderType.Top: b.TopBorder = border.EnElement<W.TopBorder>(); break;
                case TableCellBorderType.Bottom: b.BottomBorder = border.EnElement<W.BottomBorder>(); break;
                case TableCellBorderType.Left: b.LeftBorder = border.EnElement<W.LeftBorder>(); break;
                case TableCellBorderType.Right: b.RightBorder = border.EnElement<W.RightBorder>(); break;
            }
        }
    }
}
