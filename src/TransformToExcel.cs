using System.Diagnostics;
using System.IO;
using System.Text;
using System.Xml;

namespace ValvoTo
{
    /** Indice de la première ligne utile des textes de listing (les deux premières sont vides) */
    public static class mode
    {
        public const int Fiche_Client = 2;
    }

    /** Transforme le texte d'un listing (colonnes séparées par " : ", voir les FnGenerateListing...)
     *  en classeur Excel <dir>\data\xls\<nom>.xls, au format XML de tableur 2003 que Excel et
     *  LibreOffice ouvrent. */
    public class TransformToExcel
    {
        /** @param string directory : dossier de l'application, le fichier va dans son sous-dossier data\xls\
         *  @param string fileName : nom du fichier sans extension
         *  @param string text : texte du listing, une ligne par rangée, ':' entre les cellules
         *  @param bool open : ouvre le classeur une fois écrit
         *  @param bool save : le classeur est toujours enregistré dans data\xls\ (il faut un fichier
         *         pour l'ouvrir ou le joindre à un courriel)
         *  @param int firstLine : indice de la première ligne du texte reprise
         *  @param bool landscape : impression du classeur en paysage */
        public TransformToExcel(string directory, string fileName, string text, bool open, bool save, int firstLine, bool landscape)
        {
            string dossier = directory + "\\data\\xls\\";
            string fichier = dossier + fileName + ".xls";
            Directory.CreateDirectory(dossier);

            XmlWriterSettings reglages = new XmlWriterSettings();
            reglages.Indent = true;
            reglages.Encoding = new UTF8Encoding(false);
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            const string x = "urn:schemas-microsoft-com:office:excel";

            using (XmlWriter xml = XmlWriter.Create(fichier, reglages))
            {
                xml.WriteStartDocument();
                xml.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                xml.WriteStartElement("", "Workbook", ss);
                xml.WriteAttributeString("xmlns", "ss", null, ss);
                xml.WriteAttributeString("xmlns", "x", null, x);
                xml.WriteStartElement("", "Worksheet", ss);
                xml.WriteAttributeString("ss", "Name", ss, "Feuil1");
                xml.WriteStartElement("", "Table", ss);

                string[] lignes = text.Replace("\r\n", "\n").Split('\n');
                for (int i = firstLine; i < lignes.Length; i++)
                {
                    // Les lignes de tirets soulignent le texte à l'écran : pas de rangée pour elles
                    if (lignes[i].Trim() != "" && lignes[i].Trim().Trim('-') == "")
                    {
                        continue;
                    }

                    xml.WriteStartElement("", "Row", ss);
                    string[] cellules = lignes[i].Split(':');
                    // Chaque cellule est suivie de " : " : la case vide qui suit la dernière n'en est pas une (ligne vide : rangée vide)
                    int nbCellules = cellules.Length;
                    if (nbCellules > 0 && cellules[nbCellules - 1].Trim() == "")
                    {
                        nbCellules--;
                    }
                    for (int j = 0; j < nbCellules; j++)
                    {
                        xml.WriteStartElement("", "Cell", ss);
                        xml.WriteStartElement("", "Data", ss);
                        xml.WriteAttributeString("ss", "Type", ss, "String");
                        xml.WriteString(cellules[j].Trim());
                        xml.WriteEndElement();
                        xml.WriteEndElement();
                    }
                    xml.WriteEndElement();
                }
                xml.WriteEndElement();

                if (landscape)
                {
                    xml.WriteStartElement("WorksheetOptions", x);
                    xml.WriteStartElement("PageSetup", x);
                    xml.WriteStartElement("Layout", x);
                    xml.WriteAttributeString("x", "Orientation", x, "Landscape");
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                    xml.WriteEndElement();
                }

                xml.WriteEndElement();
                xml.WriteEndElement();
                xml.WriteEndDocument();
            }

            if (open)
            {
                OuvertureMgr.FnOuvrir(fichier);
            }
        }
    }
}
