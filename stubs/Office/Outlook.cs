// Remplaçant du programme Outlook (Microsoft.Office.Interop.Outlook) pour ce projet : seuls les membres
// appelés par src/ (CreateEMail) existent. Display n'ouvre pas de fenêtre : il écrit le message
// (objet, pièces jointes, texte) dans un fichier .txt du dossier VALVOTO_OUTLOOK_DIR, ou à défaut
// du dossier temporaire, où une exécution peut le lire.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
    public enum OlItemType
    {
        olMailItem = 0
    }

    public enum OlBodyFormat
    {
        olFormatPlain = 1
    }

    public enum OlAttachmentType
    {
        olByValue = 1
    }

    public class Application
    {
        // Seul le type courriel existe ici (OlItemType)
        public object CreateItem(OlItemType ItemType)
        {
            return new MailItem();
        }
    }

    public class MailItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public OlBodyFormat BodyFormat { get; set; }
        public Attachments Attachments { get; } = new Attachments();

        public void Display(object Modal)
        {
            string dossier = Environment.GetEnvironmentVariable("VALVOTO_OUTLOOK_DIR");
            if (string.IsNullOrEmpty(dossier))
            {
                dossier = Path.GetTempPath();
            }
            Directory.CreateDirectory(dossier);

            StringBuilder texte = new StringBuilder();
            texte.Append("Subject: ").Append(Subject).Append("\r\n");
            foreach (string piece in Attachments.chemins)
            {
                texte.Append("Attachment: ").Append(piece).Append("\r\n");
            }
            texte.Append("\r\n").Append(Body);

            string fichier = Path.Combine(dossier, "outlook-" + DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff") + ".txt");
            File.WriteAllText(fichier, texte.ToString());
            Console.WriteLine("Outlook (remplaçant) : message écrit dans " + fichier);
        }
    }

    public class Attachments
    {
        internal readonly List<string> chemins = new List<string>();

        public void Add(object Source, object Type, object Position, object DisplayName)
        {
            chemins.Add((string)Source);
        }
    }
}
