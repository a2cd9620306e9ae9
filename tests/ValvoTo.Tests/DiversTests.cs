/*
 * Checks the remaining MainWindow screens in the same way as the quote tests: seed rows, script
 * the forms, then assert once the window is closed. These screens are reminder extras, the
 * accounting charts, client statistics, configuration texts, the contact form, the printed and
 * exported listing, the online links, and closing the login screen. Local helpers poll the mail
 * folder (Courriel), click toolbar items or buttons (Cliquer), read chart points by reflection
 * (Points) and answer message boxes (Boite). Mail, PDF and link outputs are written by other
 * processes, so those checks poll with a time limit. The last test starts the program on its own
 * with mono and drives its login window through xdotool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

using static ValvoTo.Tests.Ihm;

namespace ValvoTo.Tests
{
    /** Les fenêtres diverses de MainWindow : rappels extra, bilan, statistiques clients, configuration,
     *  contact, listing texte, liens en ligne, refus du login */
    public class DiversTests
    {
        /// <summary>
        /// Only the connection is made before each test; unlike the quote tests, no directory check
        /// is run.
        /// </summary>
        public DiversTests() { Base.Connecter(); }

        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        private long NouveauClient(string email = "")
        {
            // The name "Cli" + marque is unique and is how charts and listings are matched later.
            return Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', @e, 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Cli" + marque, "@e", email);
        }

        /// <summary>
        /// Read once for the class: VALVOTO_MAIL_DIR, or the fallback path when it is unset.
        /// </summary>
        private static readonly string dossierMails = Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail";

        /** Le courriel (.eml) qui contient le morceau, attendu quelques secondes */
        private static string Courriel(string morceau)
        {
            // Up to 50 tries 200 ms apart, about 10 s in all. The first .eml holding the fragment
            // is returned, otherwise the exception names the fragment.
            for (int i = 0; i < 50; i++)
            {
                string eml = Directory.GetFiles(dossierMails, "*.eml").Select(File.ReadAllText).FirstOrDefault(t => t.Contains(morceau));
                if (eml != null) return eml;
                Thread.Sleep(200);
            }
            throw new Exception("Pas de courriel avec " + morceau);
        }

        /** Clique un bouton de barre d'outils (ToolStripItem) ou un bouton nommé, n'importe où dans la fenêtre */
        private static void Cliquer(Control racine, string nom)
        {
            // Within this class, this Cliquer takes precedence over the one imported from Ihm. It
            // looks through every ToolStrip in the window for an item of that name and falls back
            // to a Button of that name if no strip has one.
            ToolStripItem item = Controles(racine).OfType<ToolStrip>().Select(t => t.Items[nom]).FirstOrDefault(x => x != null);
            if (item != null) item.PerformClick();
            else Controle<Button>(racine, nom).PerformClick();
        }

        /** Les points d'une série d'un graphique : étiquette -> valeur */
        private static Dictionary<string, double> Points(Form f, string graphique, string serie)
        {
            // Each point's label and value are read from its non-public fields Etiquette and
            // Valeur. ToDictionary throws if two points share a label.
            Func<DataPoint, string, object> champ = (p, nom) => typeof(DataPoint).GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(p);
            return Controle<Chart>(f, graphique).Series[serie].Points.ToDictionary(p => (string)champ(p, "Etiquette"), p => (double)champ(p, "Valeur"));
        }

        /** Répond à une boîte de message : le bouton de ce résultat (Oui...) ; retourne son texte par texte[0] */
        private static Utilisateur Boite(Utilisateur u, DialogResult bouton, string[] texte = null)
        {
            return u.Dans<Form>(f =>
            {
                // Any form other than a message box fails the script, so an unexpected window is
                // reported by its title.
                if (!f.GetType().FullName.Contains("MessageBox")) throw new Exception("Attendu une boîte de message, vu " + f.Text);
                // The box text goes into texte[0]. If the msgbox_text field is absent,
                // Convert.ToString turns the null into an empty string.
                if (texte != null) texte[0] = Convert.ToString(f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f));
                // Yes is matched by the "yes" or "oui" button text; any other result falls back to
                // "ok".
                string[] noms = bouton == DialogResult.Yes ? new[] { "yes", "oui" } : new[] { "ok" };
                // The button is found by its DialogResult or by its text with the & mnemonic
                // removed and lower-cased. If neither matches, the box is simply closed.
                Button b = Controles(f).OfType<Button>().FirstOrDefault(x => x.DialogResult == bouton || noms.Contains(x.Text.Replace("&", "").ToLowerInvariant()));
                if (b != null) b.PerformClick(); else f.Close();
            });
        }

        [Fact]
        public void UnRappelExtraAvecEsperluetteEstEnregistreEtListe()
        {
            long client = NouveauClient();
            List<string> notifications = null, listes = null, entetes = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur()
                    .Dans<FrmFicheNotifPerso>(f =>
                    {
                        myComboBox clients = Controle<myComboBox>(f, "CBClient");
                        // The client is selected by its ID, through getIndexForID, rather than by
                        // text.
                        clients.SelectedIndex = clients.getIndexForID(client.ToString());
                        Controle<myTextBox>(f, "TBNotifTexte").Text = "Commander joints & silicone " + marque;
                        Cliquer(f, "TSBSaveClose");
                    })
                    .MessageOK())
                    Controle<Button>(fenetre, "BTRappelExtra").PerformClick();
                // The main window's notification grid is read after the new reminder is saved.
                notifications = Lignes(Controle<DataGridView>(fenetre, "DGVNotifications"));

                using (new Utilisateur().Dans<FrmListingRappelsExtra>(f =>
                {
                    DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                    listes = Lignes(grille);
                    // Only visible columns count, in display order, to check the listing's header
                    // texts.
                    entetes = grille.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText).ToList();
                    f.Close();
                }))
                    Controle<Button>(fenetre, "BTListingRappelExtra").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            // '&' arrive entier : le corps posté est encodé
            string texte = "EXTRA:Commander joints & silicone " + marque;
            // The reminder is stored with the "EXTRA:" prefix, TypeNotif 5 and Active 1.
            // IDDevisToRappel holds the client's ID here.
            Assert.Equal(client, Convert.ToInt64(Base.Scalar("SELECT IDDevisToRappel FROM NOTIF WHERE TypeNotif = 5 AND Active = 1 AND Texte = @t", "@t", texte)));
            Assert.Contains(notifications, l => l.Contains(texte));
            // The listing row must show the text, the client and OUI in the active column.
            Assert.Contains(listes, l => l.Contains(texte) && l.Contains("Cli" + marque) && l.Contains("OUI"));
            Assert.Equal(new[] { "Date", "Texte", "Client", "Actif" }, entetes);
        }

        [Fact]
        public void LeBilanMontreLesMontantsEtNombresDeFacturesParTrimestreEtParAn()
        {
            long client = NouveauClient();
            // Une année à lui seul : les totaux du bilan portent sur toutes les factures
            Base.Exec("DELETE FROM FACTURE WHERE YEAR(DateFacturation) = 1998");
            // TVAC is the HTVA amount × 1.21, and the due date and payment date both take the
            // invoice date.
            string insert = "INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC, Paye, DatePaiement) " +
                "VALUES (0, @c, @num, @d, @d, 3, 100, '', @m, @m * 1.21, @p, @d)";
            // Traced: 100 paid in May and 250.5 unpaid in June both fall in 1998-T2; 40 paid in
            // November falls in 1998-T4.
            Base.Exec(insert, "@c", client, "@num", "Z-" + marque + "1", "@d", "1998-05-10", "@m", 100m, "@p", 1);
            Base.Exec(insert, "@c", client, "@num", "Z-" + marque + "2", "@d", "1998-06-20", "@m", 250.5m, "@p", 0);
            Base.Exec(insert, "@c", client, "@num", "Z-" + marque + "3", "@d", "1998-11-03", "@m", 40m, "@p", 1);
            Dictionary<string, double> trim = null, annuel = null, total = null, payees = null, nombre = null, nombrePayees = null;
            string legende = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur().Dans<FrmCompta>(f =>
                {
                    trim = Points(f, "ChartTrimestreFactureMHTVA", "MHTVA");
                    legende = Controle<Chart>(f, "ChartTrimestreFactureMHTVA").Series["MHTVA"].LegendText;
                    annuel = Points(f, "ChartAnnuelFactureMHTVA", "MHTVA");
                    total = Points(f, "ChartTrimestreFacturesMontantPaidNotPaid", "TOTAL");
                    payees = Points(f, "ChartTrimestreFacturesMontantPaidNotPaid", "PAID");
                    nombre = Points(f, "ChartTrimestreFactures", "TOTAL");
                    nombrePayees = Points(f, "ChartTrimestreFactures", "PAID");
                    f.Close();
                }))
                    Controle<Button>(fenetre, "BTCompta").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            Assert.Equal("FACTURES: MHTVA Trimestriel", legende);
            // T2 totals 100 + 250.5 = 350.5 and T4 totals 40, so the year totals 390.5.
            Assert.Equal(350.5, trim["1998-T2"]);
            Assert.Equal(40, trim["1998-T4"]);
            Assert.Equal(390.5, annuel["1998"]);
            Assert.Equal(350.5, total["1998-T2"]);
            // Only the May invoice is paid, so T2 shows 100 paid out of 350.5, and T4's single
            // invoice is the one paid.
            Assert.Equal(100, payees["1998-T2"]);
            Assert.Equal(2, nombre["1998-T2"]);
            Assert.Equal(1, nombrePayees["1998-T4"]);
        }

        [Fact]
        public void LesStatistiquesClientsMontrentDelaisMontantsEtFilleuls()
        {
            long parrain = NouveauClient();
            // Two clients name the sponsor, which gives the 2 filleuls asserted below.
            Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, IDCliParrain, TVA) VALUES ('M.', 'Filleul', 'Un', @p, ''), ('M.', 'Filleul', 'Deux', @p, '')", "@p", parrain);
            string insert = "INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC, Paye, DatePaiement) " +
                "VALUES (0, @c, @num, @d, @d, 3, 100, '', @m, @m * 1.21, 1, @p)";
            // Payées après 10 et 20 jours : 15 jours en moyenne
            Base.Exec(insert, "@c", parrain, "@num", "Z-" + marque + "1", "@d", "2024-01-01", "@m", 100m, "@p", "2024-01-11");
            // Together with the first invoice, this one gives 2 invoices for 100 + 300 = 400 HTVA.
            Base.Exec(insert, "@c", parrain, "@num", "Z-" + marque + "2", "@d", "2024-02-01", "@m", 300m, "@p", "2024-02-21");
            Dictionary<string, double> jours = null, filleuls = null, nombre = null, montants = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur().Dans<FrmStatClients>(f =>
                {
                    jours = Points(f, "ChartFactureDaysBetweenFacturationAndPayment", "DAYSBETWEEN");
                    filleuls = Points(f, "ChartAmountFilleulsPerClient", "FILLEULS");
                    nombre = Points(f, "ChartAmountFacturesPerClient", "TOTALFACTURES");
                    montants = Points(f, "ChartMontantFacturesPerClient", "MONTANTFACTURES");
                    f.Close();
                }))
                    Controle<Button>(fenetre, "BTStatClients").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            // The charts label a client by name then first name.
            string nom = "Cli" + marque + " Jean";
            // Traced: 10 days (01-01 to 01-11) and 20 days (02-01 to 02-21) give an average of 15.
            Assert.Equal(15, jours[nom]);
            Assert.Equal(2, filleuls[nom]);
            Assert.Equal(2, nombre[nom]);
            Assert.Equal(400, montants[nom]);
        }

        [Fact]
        public void UnTexteModifieDansLaConfigurationPartDansLeMailPuisEstReinitialise()
        {
            string email = "config." + marque + "@demo.example";
            long client = NouveauClient(email);
            // The quote has no site address or state, only what the mail reminder needs: its
            // number and client.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @num, '2024-03-01', '2024-04-01', 21, '', 0, 0, '', '2024-03-01')", "@c", client, "@num", "D-" + marque);
            const string cle = "MailRappelDevisTitleDefaultMessage";
            // The text row's ID identifies its box on the Textes tab.
            int id = Convert.ToInt32(Base.Scalar("SELECT ID FROM TEXT_LIBRARY WHERE CLE = @c", "@c", cle));
            // The backup table keeps the default text that the reset brings back.
            string defaut = (string)Base.Scalar("SELECT TEXTE FROM TEXT_LIBRARY_BACKUP WHERE CLE = @c", "@c", cle);
            string montre = null, reinitialise = null;
            // Finds, on the Textes tab, the box whose ID is that of the text row.
            Func<Form, myTextBox> texte = f => Controles(Controle<TableLayoutPanel>(f, "TLPContainerTextes")).OfType<myTextBox>().Single(t => t.ID == id);

            MainWindow fenetre = Demarrer();
            try
            {
                // Onglet Options : la banque ; onglet Textes : l'objet du mail de rappel de devis
                using (new Utilisateur().Dans<FrmConfig>(f =>
                    {
                        // The bank name box is found by its database column.
                        Controles(Controle<TableLayoutPanel>(f, "TLPContainerOptions")).OfType<myTextBox>().Single(t => t.DBColumnName == "NomBanque").Text = "Banque " + marque;
                        // The box must show the default before it is edited.
                        montre = texte(f).Text;
                        // The new subject keeps the #NUMERO_DEVIS# placeholder, which the mail
                        // fills with the quote number.
                        texte(f).Text = "Relance " + marque + " devis #NUMERO_DEVIS#";
                        Cliquer(f, "tsbSave");
                    })
                    .MessageOK())
                    Controle<Button>(fenetre, "BTConfig").PerformClick();

                // Le rappel envoyé depuis la fiche du devis reprend l'objet modifié
                FrmFicheDevis fiche = new FrmFicheDevis(client.ToString(), devis.ToString());
                // Shown non-modally, so the test goes on and clicks its reminder button itself.
                fiche.Show();
                using (new Utilisateur().Dans<FrmMailingDevis>(f => Cliquer(f, "TSBSend")).MessageOK())
                    Cliquer(fiche, "TSBRappel");
                fiche.Close();

                // Réinitialiser (onglet Textes) remet le texte d'origine, enregistré
                using (new Utilisateur().Dans<FrmConfig>(f =>
                    {
                        // The Textes tab (index 1) is selected before the reset button is clicked.
                        Controle<TabControl>(f, "tabCtrlMain").SelectedIndex = 1;
                        // The reset button for this text is the one whose DBColumnName is the key.
                        Controles(Controle<TableLayoutPanel>(f, "TLPContainerTextes")).OfType<myButton>().Single(b => b.DBColumnName == cle).PerformClick();
                        reinitialise = texte(f).Text;
                        Cliquer(f, "tsbSave");
                    })
                    .MessageOK())
                    Controle<Button>(fenetre, "BTConfig").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            // The default subject holds the placeholder, which is replaced in the mail.
            Assert.Equal("Rappel : votre devis #NUMERO_DEVIS#", defaut);
            Assert.Equal(defaut, montre);
            Assert.Equal("Banque " + marque, Base.Scalar("SELECT NomBanque FROM GENERAL_SETTINGS WHERE ID = 1"));
            // The mail's subject is the edited text with #NUMERO_DEVIS# replaced by the quote
            // number.
            Assert.Contains("Subject: Relance " + marque + " devis D-" + marque, Courriel(email));
            Assert.Equal(defaut, reinitialise);
            // The reset is saved, not only shown, since the table row holds the default again.
            Assert.Equal(defaut, Base.Scalar("SELECT TEXTE FROM TEXT_LIBRARY WHERE ID = @i", "@i", id));
        }

        [Fact]
        public void LaQuestionDeContactArriveParMail()
        {
            // One slot, which Boite fills with the message box text.
            string[] reponse = new string[1];
            MainWindow fenetre = Demarrer();
            try
            {
                // Boite adds, after the contact form, a message box answered with OK.
                using (Boite(new Utilisateur().Dans<FrmQuestion>(f =>
                    {
                        Controle<myTextBox>(f, "TBName").Text = "Jean Test";
                        Controle<myTextBox>(f, "TBMail").Text = "jean." + marque + "@demo.example";
                        Controle<myTextBox>(f, "TBSubject").Text = "Question " + marque;
                        Controle<myTextBox>(f, "TBText").Text = "Comment imprimer un devis ?";
                        Cliquer(f, "TSBSend");
                    }), DialogResult.OK, reponse))
                    Controle<Button>(fenetre, "BTMailContact").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            Assert.StartsWith("Message envoyé", reponse[0]);
            string eml = Courriel("Question " + marque);
            // The mail goes to the fixed support address and carries the sender's address given in
            // the form.
            Assert.Contains("info@support.example", eml);
            Assert.Contains("jean." + marque + "@demo.example", eml);
        }

        [Fact]
        public void LeListingTexteSImprimeEnPdfEtSExporteEnExcel()
        {
            // Numérotée comme le programme numérote un matériau fini (MF-nnnn)
            string reference = RefMgr.getNewNumeroMateriauxFini();
            // Type 2 with a purchase price and a margin, priced from these rather than a sale
            // price.
            Base.Exec("INSERT INTO MATERIAUX (Reference, Libelle, IDTypeMateriaux, IDTypeUnite, PrixAchat, PCMarge) VALUES (@r, @l, 2, 1, 12.5, 20)", "@r", reference, "@l", "Sable" + marque);
            // cups-pdf écrit dans ~/PDF de l'utilisateur qui imprime
            string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), xls = Path.Combine(Application.StartupPath, "data", "xls");
            Directory.CreateDirectory(pdfs);
            // One second back, so a PDF written in the same second as the start still counts.
            DateTime debut = DateTime.Now.AddSeconds(-1);
            string listing = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur()
                    .Dans<FrmListingPrestations>(f => Cliquer(f, "TSBPrintListing"))
                    .Dans<FrmListing>(f =>
                    {
                        listing = Controle<TextBox>(f, "TBListing").Text;
                        // Le dialogue d'impression : son bouton OK (l'imprimante par défaut, PDF)
                        var minuterie = new System.Windows.Forms.Timer { Interval = 200 };
                        minuterie.Tick += (s, e) =>
                        {
                            Form d = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && !(x is FrmListing) && x.GetType().Assembly == typeof(Form).Assembly);
                            Button ok = d == null ? null : Controles(d).OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                            if (ok == null) return;
                            // Stopped before the click so a later tick cannot press OK a second
                            // time.
                            minuterie.Stop();
                            ok.PerformClick();
                        };
                        minuterie.Start();
                        Cliquer(f, "toolStripButton1");
                        // Disposed once the dialog has returned.
                        minuterie.Dispose();
                        Cliquer(f, "TSBExcel");
                        f.Close();
                        FrmListingPrestations prestations = Application.OpenForms.OfType<FrmListingPrestations>().Single();
                        // BeginInvoke queues the close, so it runs after the current handler has
                        // returned.
                        prestations.BeginInvoke((MethodInvoker)prestations.Close);
                    }))
                    Controle<Button>(fenetre, "BTMatMo").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            Assert.Contains("Sable" + marque, listing);
            // The export is XML spreadsheet text in a file ending in Listing.xls; the one holding
            // this material must have the reference as a String cell.
            string classeur = Directory.GetFiles(xls, "*Listing.xls").Select(File.ReadAllText).Single(t => t.Contains("Sable" + marque));
            Assert.Contains("<Data ss:Type=\"String\">" + reference + "</Data>", classeur);
            string pdf = null;
            // Polls up to 100 times 300 ms apart, about 30 s in all, for a non-empty PDF written
            // since the start.
            for (int i = 0; i < 100 && pdf == null; i++, Thread.Sleep(300))
                pdf = new DirectoryInfo(pdfs).GetFiles("*.pdf").Where(x => x.LastWriteTime >= debut && x.Length > 0).Select(x => x.FullName).FirstOrDefault();
            Assert.NotNull(pdf);
            // pdftotext writes the text to standard output ("-"), which is read whole.
            Process texte = Process.Start(new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.Contains(reference, texte.StandardOutput.ReadToEnd());
        }

        [Fact]
        public void LInformationEtLesLiensEnLigneSOuvrent()
        {
            long client = NouveauClient();
            // Le remplaçant de xdg-open note ce qu'il ouvre dans ce fichier
            string journal = Path.Combine(Path.GetTempPath(), "ouvertures_" + marque);
            // Set in this process, so the programs it starts inherit the log path.
            Environment.SetEnvironmentVariable("VALVOTO_OUVERTURES", journal);
            // Number of log lines skipped before counting the new ones.
            int avant = 0;
            string[] information = new string[1];

            MainWindow fenetre = Demarrer();
            try
            {
                // Boite answers the information box with OK and keeps its text.
                using (Boite(new Utilisateur(), DialogResult.OK, information))
                    Controle<Button>(fenetre, "BTInfo").PerformClick();
                // A PictureBox has no PerformClick, so its protected OnClick is called through
                // reflection.
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Controle<PictureBox>(fenetre, "PicBoxLogo"), new object[] { EventArgs.Empty });
                Controle<Button>(fenetre, "BTOnlineDocs").PerformClick();
                Controle<Button>(fenetre, "BTOrder").PerformClick();
                FrmFicheClient fiche = new FrmFicheClient(client.ToString());
                fiche.Show();
                // The map link is built from the record's billing address.
                Cliquer(fiche, "TSMMap");
                fiche.Close();
                // Mise à jour : Oui ouvre le téléchargement et ferme le programme
                using (Boite(new Utilisateur(), DialogResult.Yes))
                    Controle<Button>(fenetre, "BTUpdate").PerformClick();
                // After Yes, the main window must no longer be visible.
                Assert.False(fenetre.Visible);
            }
            finally
            {
                fenetre.Close();
            }

            Assert.Contains("v20190604", information[0]);
            // Five links are expected, including the map link, which joins street, number,
            // postcode and locality with +. Both lists are sorted before the comparison, so the
            // order of opening does not matter.
            var attendues = new[] { "http://www.brilatro.example", "http://demo.brilatro.example/PDF", "http://www.vendor.example/?page_id=548",
                "https://www.google.fr/maps/place/Rue+des+Tests+7+4000+Liège", "http://www.brilatro.example/demo/BrilaTroManager.exe" };
            List<string> ouvertes = null;
            // Polls up to 50 times 200 ms apart, stopping once the log has as many lines as links
            // expected.
            for (int i = 0; i < 50; i++, Thread.Sleep(200))
            {
                ouvertes = File.Exists(journal) ? File.ReadAllLines(journal).Skip(avant).ToList() : new List<string>();
                if (ouvertes.Count >= attendues.Length) break;
            }
            Assert.Equal(attendues.OrderBy(a => a), ouvertes.OrderBy(a => a));
        }

        [Fact]
        public void FermerLeLoginSansIdentifiantTermineLeProgramme()
        {
            // The run directory sits five levels above the test binaries.
            string racine = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
            Process programme = Process.Start(new ProcessStartInfo("mono", "bin/Debug/net48/ValvoTo.exe") { WorkingDirectory = racine, UseShellExecute = false });
            try
            {
                // La fenêtre de connexion, puis Alt+F4 (fermeture par le gestionnaire de fenêtres)
                string login = "";
                // Up to 120 tries 500 ms apart, about 60 s in all, for a visible window of this
                // process titled exactly Connexion. The first line of the output is its window ID.
                for (int i = 0; i < 120 && login == ""; i++, Thread.Sleep(500))
                    login = Xdotool("search --onlyvisible --pid " + programme.Id + " --name ^Connexion$").Split('\n')[0].Trim();
                Assert.NotEqual("", login);
                // Redonné tant que la fenêtre reste là : une touche envoyée pendant qu'elle s'affiche peut se perdre
                for (int i = 0; i < 10 && !programme.WaitForExit(3000); i++)
                    Xdotool("windowactivate --sync " + login + " key --clearmodifiers alt+F4");
                // After Alt+F4, the program must exit by itself within 30 s, with code 0.
                Assert.True(programme.WaitForExit(30000), "Le programme ne s'est pas terminé");
                Assert.Equal(0, programme.ExitCode);
            }
            finally
            {
                // Killed if still running, so a failed test leaves no program behind.
                if (!programme.HasExited) programme.Kill();
            }
        }

        private static string Xdotool(string arguments)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is read to the end before WaitForExit, so a full pipe cannot block
            // xdotool while the test waits for it.
            string sortie = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return sortie;
        }
    }
}
