/*
 * Drives the program the way a user would, starting from its main window. Each test first writes
 * its own rows through Base, with names and numbers carrying a per-test mark. It then starts
 * MainWindow with Demarrer, acts on grids, buttons and forms through the Ihm helpers, and checks
 * the database, the rows shown, or the mail, FTP and opened-file folders named by environment
 * variables. Rows are inserted before the window or listing that should show them is opened. The
 * database and folders are shared with other runs, so checks find their own rows and files by the
 * mark, and tests run one at a time because Base turns xUnit parallelism off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using static ValvoTo.Tests.Ihm;

namespace ValvoTo.Tests
{
    /** Le démarrage (MainWindow et son login, comme Program le lance) et les fenêtres qu'il ouvre :
     *  listing des clients, listing des fournisseurs, envoi des rappels de factures */
    public class DemarrageTests
    {
        /// <summary>
        /// Connecter has an empty body, but calling it runs Base's static constructor first, so the
        /// http path is set to "demo" before any test touches SQLQuery.
        /// </summary>
        public DemarrageTests() { Base.Connecter(); }

        // Une par test ; le X garde ces numéros hors des séries D-/F-<année> que RefMgr numérote
        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        private long NouveauClient(string email)
        {
            // Returns the new CLIENT ID via LastInsertedId; with a mark such as "Xab12cd3" the
            // name is "VerXab12cd3hagen", so a test can search either by the whole name or by the
            // mark alone and expect the same single row.
            return Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', @e, 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Ver" + marque + "hagen", "@e", email);
        }

        /** Une facture de 266,20 € TVAC échue hier, non payée, sur un devis */
        private long FactureEchue(long client)
        {
            // The totals match a 21 % rate: 220 × 1.21 = 266.20, the same amounts the invoice
            // below carries.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @num, '2024-03-01', '2024-04-01', 21, '', 220, 266.20, '', '2024-03-01')", "@c", client, "@num", "D-" + marque);
            // The due date is always yesterday relative to the run, so the invoice is overdue
            // whatever day the test runs, while the fixed billing date 2024-05-02 is what appears
            // as 02/05/2024 in the notification text.
            return Base.Exec("INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC) " +
                "VALUES (@d, @c, @num, '2024-05-02', @e, 3, 100, '', 220, 266.20)",
                "@d", devis, "@c", client, "@num", "F-" + marque, "@e", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void LeDemarrageParLeLoginMontreLesNotificationsDeLaBase()
        {
            // An empty email still satisfies the INSERT; this test only needs the notification,
            // not a mail.
            long facture = FactureEchue(NouveauClient(""));
            // Premier démarrage du jour : les notifications du jour sont à générer
            Base.Exec("DELETE FROM NOTIF WHERE TypeNotif = 4 AND DateNotif = @j", "@j", DateTime.Today.ToString("yyyy-MM-dd"));

            MainWindow fenetre = Demarrer();
            try
            {
                Assert.True(fenetre.Visible);
                List<string> notifications = Lignes(Controle<DataGridView>(fenetre, "DGVNotifications"));
                // The expected line joins name, invoice number, billing date as dd/MM/yyyy and the
                // TVAC amount, with 266.20 shown as 266.2€.
                Assert.Contains(notifications, l => l.Contains("FACTURE: Ver" + marque + "hagen F-" + marque + " 02/05/2024 266.2€"));
                // Exactly one active TypeNotif 2 row whose IDDevisToRappel holds this invoice ID
                // must exist, so the start created it once and not twice.
                Assert.Equal(1L, Convert.ToInt64(Base.Scalar("SELECT COUNT(*) FROM NOTIF WHERE TypeNotif = 2 AND IDDevisToRappel = @f AND Active = 1", "@f", facture)));
            }
            finally
            {
                // Closing in finally keeps a failed assertion from leaving the main window open
                // for the next test.
                fenetre.Close();
            }
        }

        [Fact]
        public void UnClientTrouveParUnMorceauDeSonNomPuisOuvert()
        {
            long client = NouveauClient("");
            List<string> trouves = null, entier = null;
            List<string> fiche = null;

            MainWindow fenetre = Demarrer();
            try
            {
                // The chain of Dans steps is built before the click that opens the client listing;
                // its last step closes that listing.
                using (new Utilisateur()
                    .Dans<FrmListingClient>(f =>
                    {
                        DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                        Chercher(f, "Ver" + marque + "hagen");
                        entier = Lignes(grille);
                        // Searching by the mark alone must give the same rows as the full name,
                        // which the assertions below compare.
                        Chercher(f, marque);
                        trouves = Lignes(grille);
                        // Column 1 of row 0 is clicked: after the search the grid holds only this
                        // client, so row 0 is it, and the click opens FrmFicheClient.
                        CliquerCellule(grille, 1, 0);
                    })
                    .Dans<FrmFicheClient>(f =>
                    {
                        // Find with true searches TLPData at any depth, then only the myTextBox
                        // controls directly inside each match are read, giving the texts shown on
                        // the client's fiche.
                        fiche = f.Controls.Find("TLPData", true).SelectMany(c => c.Controls.OfType<myTextBox>()).Select(t => t.Text).ToList();
                        f.Close();
                    })
                    .Dans<FrmListingClient>(f => f.Close()))
                    Controle<Button>(fenetre, "BTListingClient").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            // The row's first '|'-separated field is the client ID; Single fails if the mark
            // matched more than one row.
            Assert.Equal(client.ToString(), trouves.Single().Split('|')[0].Trim());
            // Le nom entier aussi
            Assert.Equal(trouves, entier);
            Assert.Contains("Ver" + marque + "hagen", fiche);
            Assert.Contains("Liège", fiche);
        }

        [Fact]
        public void UnFournisseurActifListeEtTrouve()
        {
            // Two suppliers share the mark but differ in Active, so the listing can be checked for
            // showing only the active one.
            Base.Exec("INSERT INTO FOURNISSEUR (Nom, NomSociete, AdrFactLoc, Active) VALUES (@n, 'Matériaux SA', 'Namur', 1)", "@n", "Four" + marque + "nier");
            Base.Exec("INSERT INTO FOURNISSEUR (Nom, NomSociete, AdrFactLoc, Active) VALUES (@n, 'Ancien SA', 'Namur', 0)", "@n", "Anc" + marque + "ien");
            List<string> listes = null;
            List<string> trouves = null;

            // En démo, MainWindow garde ce bouton fermé : la fenêtre est ouverte comme il l'ouvrirait
            using (new Utilisateur().Dans<FrmListingFournisseurs>(f =>
            {
                DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                listes = Lignes(grille);
                Chercher(f, marque);
                trouves = Lignes(grille);
                // Closing the listing ends ShowDialog, letting the using block finish.
                f.Close();
            }))
                new FrmListingFournisseurs().ShowDialog();

            Assert.Contains(listes, l => l.Contains("Four" + marque + "nier"));
            Assert.DoesNotContain(listes, l => l.Contains("Anc" + marque + "ien"));
            // Single proves the search by mark returns only the active supplier, not the inactive
            // one too.
            Assert.Contains("Matériaux SA", trouves.Single());
        }

        [Fact]
        public void LeRappelDeFactureEstEnvoyeEtSaDateNotee()
        {
            // Putting the mark in the address lets the single .eml for this run be found among
            // mails left by other runs.
            string email = "rappel." + marque + "@demo.example";
            long facture = FactureEchue(NouveauClient(email));
            // The notification is written directly with today's date, so the reminder button
            // appears without depending on what the start generates.
            long notif = Base.Exec("INSERT INTO NOTIF (DateNotif, Texte, TypeNotif, IDDevisToRappel, Active) VALUES (@j, @t, 2, @f, 1)",
                "@j", DateTime.Today.ToString("yyyy-MM-dd"), "@t", "FACTURE: Ver" + marque + "hagen F-" + marque, "@f", facture);

            MainWindow fenetre = Demarrer();
            try
            {
                // « Rappeler » sur la notification : FrmMailingFacture envoie sans se montrer, puis un message
                DataGridView grille = Controle<DataGridView>(fenetre, "DGVNotifications");
                int ligne = Lignes(grille).FindIndex(l => l.Contains("F-" + marque));
                using (new Utilisateur().MessageOK())
                    CliquerCellule(grille, grille.Columns["btnSendMailRappel"].Index, ligne);
            }
            finally
            {
                fenetre.Close();
            }

            // The DATE column comes back as a DateTime at midnight, so it equals DateTime.Today
            // only if the reminder stored today's date.
            Assert.Equal<object>(DateTime.Today, Base.Scalar("SELECT DateRappelMail FROM FACTURE WHERE ID = @f", "@f", facture));
            // Sending the reminder must also switch the notification off.
            Assert.Equal(0, Convert.ToInt32(Base.Scalar("SELECT Active FROM NOTIF WHERE ID = @n", "@n", notif)));
            // Single requires exactly one mail addressed to this test's client in the mail folder.
            string eml = Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText).Single(t => t.Contains(email));
            Assert.Contains("Rappel de paiement", eml);
            Assert.Contains(".pdf", eml);
        }

        [Fact]
        public void UnDevisVuPuisEnvoyeEnEssaiDeposeSonPdfSurLeFtp()
        {
            string ouvertures = Path.Combine(Path.GetTempPath(), "ouvertures_" + marque);
            // A fresh file per test, so ReadAllLines below sees only the paths opened during this
            // run.
            Environment.SetEnvironmentVariable("VALVOTO_OUVERTURES", ouvertures);
            long client = NouveauClient("ftp." + marque + "@essai.example");
            long chantier = Base.Exec("INSERT INTO ADRESSE_CHANTIER (IDClient, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite) VALUES (@c, 'Rue du Chantier', '3', '4000', 'Liège')", "@c", client);
            // Validity runs from today to a month ahead, so the devis is current whenever the test
            // runs; its totals are zero.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, IDAddresseChantier, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @a, @num, CURDATE(), CURDATE() + INTERVAL 1 MONTH, 21, '', 0, 0, '', CURDATE())", "@c", client, "@a", chantier, "@num", "D-" + marque);
            // The PDFs already in the FTP folder are noted so the one this test uploads can be
            // found by difference.
            string[] avant = Directory.GetFiles(Ftp(), "*.pdf");

            // Logged in as "essai"; the finally block sets the http path back to "demo", since
            // later tests rely on the path Base set once.
            MainWindow fenetre = Demarrer("essai");
            try
            {
                using (new Utilisateur()
                    .Dans<FrmListingDevis>(f =>
                    {
                        // The first six characters of the mark also appear in the devis number
                        // "D-" + mark, so the search narrows the listing to this devis at row 0.
                        Chercher(f, marque.Substring(0, 6));
                        CliquerCellule(Controle<DataGridView>(f, "DGVListObj"), 1, 0);
                    })
                    .Dans<FrmFicheDevis>(f =>
                    {
                        // TSBShowDevis produces the preview recorded in the openings file; TSBMail
                        // then opens FrmMailingDevis, which the next step sends.
                        Outil(f, "TSBShowDevis");
                        Outil(f, "TSBMail");
                    })
                    .Dans<FrmMailingDevis>(f => Outil(f, "TSBSend"))
                    .MessageOK()
                    .Dans<FrmFicheDevis>(f => f.Close())
                    .Dans<FrmListingDevis>(f => f.Close()))
                    Controle<Button>(fenetre, "button4").PerformClick();
            }
            finally
            {
                fenetre.Close();
                settingMgr.setHttpPath("demo");
            }

            // Le dépôt part dans un fil que l'envoi n'attend pas
            string[] nouveaux = new string[0];
            // Each check is followed by a 200 ms sleep, so the wait lasts at most 100 × 200 ms,
            // about 20 seconds, before the assertion runs on an empty result.
            for (int i = 0; i < 100 && nouveaux.Length == 0; i++, System.Threading.Thread.Sleep(200))
                nouveaux = Directory.GetFiles(Ftp(), "*.pdf").Except(avant).ToArray();
            // "%PDF" is the header every PDF file starts with, showing the uploaded file is a real
            // PDF and not an empty placeholder.
            Assert.Equal("%PDF", new string(File.ReadAllText(nouveaux.Single()).Take(4).ToArray()));
            // L'aperçu : le PDF du devis, ouvert par le lecteur du bureau (le remplaçant de xdg-open le note)
            string apercu = File.ReadAllLines(ouvertures).Single();
            Assert.EndsWith(".pdf", apercu);
            Assert.True(File.Exists(apercu));
            // The client's mail must name the uploaded PDF file, tying the sent mail to the FTP
            // upload.
            Assert.Contains(Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText), t => t.Contains("ftp." + marque) && t.Contains(Path.GetFileName(nouveaux.Single())));
        }

/// <summary>
/// Checks that a row written before the server start script runs again is still readable
/// afterwards.
/// </summary>
[Fact]
        public void UnClientResteApresUnRedemarrage()
        {
            long client = NouveauClient("");
            // Ce que start.sh relance à chaque démarrage (sans VALVOTO_DB_NEUVE, que seuls les tests donnent)
            string depot = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            // BaseDirectory sits five levels below the repository root
            // (tests/ValvoTo.Tests/bin/<configuration>/<framework>), so the script runs from the
            // root with its relative path.
            System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("bash", "stubs/server/start.sh") { WorkingDirectory = depot, UseShellExecute = false };
            info.EnvironmentVariables.Remove("VALVOTO_DB_NEUVE");
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start(info))
            {
                p.WaitForExit();
                // A non-zero exit means the restart failed, and the read below would say nothing
                // about persistence.
                Assert.Equal(0, p.ExitCode);
            }

            // The read goes through the program's own SQLQuery path, taking the first
            // '|'-separated field of column 0 as the name.
            Assert.Equal("Ver" + marque + "hagen", SQLQuery.FnExecSelectQuery("SELECT Nom FROM CLIENT WHERE ID = '" + client + "'", 0).Split('|')[0]);
        }

        private static string Ftp()
        {
            // Uploaded PDFs land in a PDF subfolder of the FTP directory, by default
            // /tmp/valvoto/ftp/PDF.
            return Path.Combine(Environment.GetEnvironmentVariable("VALVOTO_FTP_DIR") ?? "/tmp/valvoto/ftp", "PDF");
        }
    }
}
