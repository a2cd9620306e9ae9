// Aide commune des tests : pointe le programme sur le serveur de remplacement (identifiant "demo")
// et met des lignes en base avec de vrais paramètres.
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using MySqlConnector;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ValvoTo.Tests
{
    internal static class Base
    {
        static Base()
        {
            // Avant tout appel à SQLQuery, qui lit le chemin une seule fois
            settingMgr.setHttpPath("demo");
        }

        internal static void Connecter() { }

        private static MySqlCommand Commande(MySqlConnection cnx, string sql, object[] paires)
        {
            MySqlCommand cmd = new MySqlCommand(sql, cnx);
            for (int i = 0; i + 1 < paires.Length; i += 2)
                cmd.Parameters.AddWithValue((string)paires[i], paires[i + 1]);
            return cmd;
        }

        private static MySqlConnection Ouvrir()
        {
            MySqlConnection cnx = new MySqlConnection(Environment.GetEnvironmentVariable("VALVOTO_DB")
                ?? "Server=localhost;Database=valvoto;User ID=valvoto;Password=valvoto");
            cnx.Open();
            return cnx;
        }

        /** Exécute sql avec les paires (nom, valeur) et retourne l'ID inséré */
        internal static long Exec(string sql, params object[] paires)
        {
            using (MySqlConnection cnx = Ouvrir())
            {
                MySqlCommand cmd = Commande(cnx, sql, paires);
                cmd.ExecuteNonQuery();
                return cmd.LastInsertedId;
            }
        }

        internal static object Scalar(string sql, params object[] paires)
        {
            using (MySqlConnection cnx = Ouvrir())
                return Commande(cnx, sql, paires).ExecuteScalar();
        }

        /** Le texte d'un document Word, un paragraphe par ligne */
        internal static string TexteDocx(string fichier)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Open(fichier, false))
                return string.Join("\n", doc.MainDocumentPart.Document.Body.Descendants<W.Paragraph>().Select(p => p.InnerText));
        }
    }
}
