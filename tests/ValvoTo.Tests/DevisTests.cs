/*
 * Drives the quote screens end to end. Each test first seeds a client, a site address and
 * sometimes a quote with Base.Exec. It then opens MainWindow with Demarrer and clicks the button
 * that opens the screen under test. The Dans<T> handlers given to a Utilisateur act on the forms
 * of those types that the click opens. After the window is closed in finally, the test checks the
 * database rows, the generated Word documents or the mail files. Every seeded name and number
 * carries the per-test marque, so a test picks out its own rows among those left by other tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

using static ValvoTo.Tests.Ihm;

namespace ValvoTo.Tests
{
    /** Les devis par les fenêtres qui les ouvrent : nouveau devis avec poste et prestation, listing,
     *  rappels par courrier et par mail, devis depuis la fiche client, description d'un poste jusqu'à la facture */
    public class DevisTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so Connecter and NewDirOk run before each
        /// test and marque is drawn anew each time.
        /// </summary>
        public DevisTests()
        {
            Base.Connecter();
            checkdir.NewDirOk();
        }

        // Une par test ; le X garde ces numéros hors des séries D-/F-<année> que RefMgr numérote
        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /// <summary>
        /// Gives the ISO date, as the SQL parameters take it, for today shifted by decalage days;
        /// for example Jour(-5) is five days ago and Jour(30) thirty days ahead.
        /// </summary>
        private static string Jour(int decalage)
        {
            return DateTime.Today.AddDays(decalage).ToString("yyyy-MM-dd");
        }

        /** Un client et son adresse de chantier */
        private long NouveauClient(out long chantier, string email = "")
        {
            // The value Base.Exec returns is used as the new row's ID. The name "Du" + marque +
            // "pont" is unique, so combo box items and listing rows can be matched by it.
            long client = Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', @e, 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Du" + marque + "pont", "@e", email);
            // The site address is tied to the client through @c, and its ID comes back through the
            // out parameter.
            chantier = Base.Exec("INSERT INTO ADRESSE_CHANTIER (IDClient, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite) VALUES (@c, 'Rue du Chantier', '3', '4000', 'Liège')", "@c", client);
            return client;
        }

        /** Un devis (état 0 en cours, 1 prêt) de 220 € HTVA, valable de debut à fin, premier rappel à rappel1, second à rappel2 */
        private long NouveauDevis(long client, long chantier, int etat, string debut, string fin, string rappel1, string rappel2)
        {
            // The amounts are fixed and agree with RegimeTVA 21: 220 × 1.21 = 266.20 TVAC. The
            // number is "D-" + marque + "-1", and DateForReducFast takes the start date.
            return Base.Exec("INSERT INTO DEVIS (IDClient, IDAddresseChantier, NumeroDevis, DateDebutValidite, DateFinValidite, DatePremierRappel, DateSecondRappel, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, EtatDevis, DateForReducFast) " +
                "VALUES (@c, @a, @num, @d, @f, @r1, @r2, 21, '', 220, 266.20, '', @e, @d)",
                "@c", client, "@a", chantier, "@num", "D-" + marque + "-1", "@d", debut, "@f", fin, "@r1", rappel1, "@r2", rappel2, "@e", etat);
        }

        /** Laisse passer les messages de l'écran jusqu'à ce que la condition tienne (5 s au plus) */
        private static bool Attendre(Func<bool> condition)
        {
            // DoEvents keeps the screen's messages flowing so a grid can fill while the test
            // thread waits. The condition is checked once more after the loop, so it counts even
            // if it became true exactly at the deadline.
            DateTime limite = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < limite) Application.DoEvents();
            return condition();
        }

        [Fact]
        public void UnNouveauDevisAvecUnPosteEtUnePrestationEstEnregistre()
        {
            long chantier;
            long client = NouveauClient(out chantier);
            string reference = "MB" + marque;
            long mat = Base.Exec("INSERT INTO MATERIAUX (Reference, Libelle, IDTypeMateriaux, IDTypeUnite, PrixVente, Marque, Description) VALUES (@r, 'Faïence blanche', 1, 1, 12.50, '', '')", "@r", reference);
            // Set inside the handler and read only after the window is closed, so the assertion
            // runs outside the UI script.
            bool liste = false;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Messages())
                using (new Utilisateur()
                    .Dans<FrmFicheDevis>(f =>
                    {
                        // Single fails if no item, or more than one item, carries this test's
                        // client name.
                        ComboBox clients = Controle<ComboBox>(f, "CBClient");
                        clients.SelectedItem = clients.Items.Cast<object>().Single(i => i.ToString().Contains("Du" + marque + "pont"));
                        // The quote is saved before the post is added. The prestation button is
                        // then found by its text among the buttons of the posts panel.
                        Cliquer(f, "TSBSave");
                        Cliquer(f, "BTAddPost");
                        Controle<TableLayoutPanel>(f, "TLPDevisPostesOptions").Controls.OfType<myButton>().Single(b => b.Text == "AJOUTER PRESTATION").PerformClick();
                        Cliquer(f, "TSBClose");
                    })
                    .Dans<FrmAddPosteOptionInDevis>(d =>
                    {
                        Controle<TextBox>(d, "TBLibelle").Text = "Salle de bains";
                        Cliquer(d, "TSBSave");
                    })
                    .Dans<FrmAddPrestationInDevis>(d =>
                    {
                        // Le choix liste les matériaux dès son ouverture
                        DataGridView grille = Controle<DataGridView>(d, "DGVListObj");
                        // Waits up to 5 s for the material to appear. The result is kept so the
                        // failure message is given after the window closes.
                        liste = Attendre(() => Lignes(grille).Any(l => l.Contains(reference)));
                        // Clicks column 2 of the row holding the reference. FindIndex gives -1 if
                        // the row is missing.
                        CliquerCellule(grille, 2, Lignes(grille).FindIndex(l => l.Contains(reference)));
                        Controle<NumericUpDown>(d, "NumNombre").Value = 3;
                        Cliquer(d, "BTClose");
                    }))
                    Controle<Button>(fenetre, "button3").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            Assert.True(liste, "le matériau n'est pas listé à l'ouverture du choix des prestations");
            // CONCAT_WS joins the quote, post and line fields with '|' into one string, for the
            // one line that uses this test's material.
            string devis = (string)Base.Scalar("SELECT CONCAT_WS('|', d.NumeroDevis, d.IDAddresseChantier, d.MontantHTVA, p.Libelle, m.Nombre, m.PrixVente, m.TVA) " +
                "FROM DEVIS d JOIN DEVIS_POSTE p ON p.IDDevis = d.ID JOIN DEVIS_POSTE_PREST_MAT m ON m.IDPoste = p.ID WHERE d.IDClient = @c AND m.IDMateriaux = @m", "@c", client, "@m", mat);
            // Traced: the number is D- followed by digits given by the program, not by marque.
            // MontantHTVA is 3 × 12.50 = 37.50, the quantity is stored as 3.00 and the line's TVA
            // is 21.
            Assert.Matches("^D-[0-9]+\\|" + chantier + "\\|37.50\\|Salle de bains\\|3.00\\|12.50\\|21$", devis);
        }

        [Fact]
        public void LeDevisEstListeEtTrouveParSonNumero()
        {
            long chantier;
            long client = NouveauClient(out chantier);
            // State 0 makes a quote in progress, valid from today for 30 days.
            NouveauDevis(client, chantier, 0, Jour(0), Jour(30), Jour(15), Jour(25));
            List<string> listes = null;
            List<string> trouves = null, entier = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur().Dans<FrmListingDevis>(f =>
                {
                    DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                    // The unfiltered list is kept first, so the test can show the quote is listed
                    // before any search.
                    listes = Lignes(grille);
                    // Searching by marque alone must already narrow the grid to this quote.
                    Chercher(f, marque);
                    trouves = Lignes(grille);
                    Chercher(f, "D-" + marque + "-1");
                    entier = Lignes(grille);
                    f.Close();
                }))
                    Controle<Button>(fenetre, "button4").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            Assert.Contains(listes, l => l.Contains("D-" + marque + "-1"));
            // The row shows number, name, first name, both dates as dd-MM-yyyy, 266.2€ TVAC, NON,
            // and state 0 as "EN COURS DE CRÉATION". Single requires exactly one match.
            Assert.Contains("D-" + marque + "-1 | Du" + marque + "pont | Jean | " + DateTime.Today.ToString("dd-MM-yyyy") + " | " + DateTime.Today.AddDays(30).ToString("dd-MM-yyyy")
                + " | 266.2€ | NON | EN COURS DE CRÉATION", trouves.Single());
            // Le numéro entier aussi
            Assert.Equal(trouves, entier);
        }

        /** Un devis prêt dont le premier rappel est passé : il est dans l'écran des rappels */
        private long DevisARappeler(string email)
        {
            // Traced dates: valid from 20 days ago to 20 days ahead. The first reminder fell 5
            // days ago, so it is due, and the second falls in 15 days. The state is 1 (ready).
            long chantier;
            long client = NouveauClient(out chantier, email);
            return NouveauDevis(client, chantier, 1, Jour(-20), Jour(20), Jour(-5), Jour(15));
        }

        /** Depuis MainWindow, « Rappels Devis » : la ligne du devis cochée dans la colonne donnée, puis le bouton */
        private void RappelDepuisLEcranDesRappels(string colonne, string bouton, Func<Utilisateur, Utilisateur> suite)
        {
            // The caller's suite adds a handler for whatever form the chosen button opens, after
            // the reminders screen's own handler.
            MainWindow fenetre = Demarrer();
            try
            {
                using (new Messages())
                using (suite(new Utilisateur().Dans<FrmFicheRappelDevis>(f =>
                {
                    DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                    // Ticks the given check box column on the row whose text contains this test's
                    // quote number.
                    grille.Rows[Lignes(grille).FindIndex(l => l.Contains("D-" + marque))].Cells[colonne].Value = true;
                    Cliquer(f, bouton);
                    f.Close();
                })))
                    Controle<Button>(fenetre, "BTRappelDevis").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }
        }

        [Fact]
        public void LeCourrierDeRappelDuDevisEstImprimeEtSaDateNotee()
        {
            long devis = DevisARappeler("");

            // The mail column is left unticked, so only the letter is produced, then sent from
            // FrmCourrierDevis.
            RappelDepuisLEcranDesRappels("DGVCB_COURRIER", "TSBRappelCourrier", u => u.Dans<FrmCourrierDevis>(c => { Cliquer(c, "TSBSend"); c.Close(); }));

            // Equal<object> compares the boxed DateTime the query returns with today.
            Assert.Equal<object>(DateTime.Today, Base.Scalar("SELECT DateRappelCourrier FROM DEVIS WHERE ID = @d", "@d", devis));
            // Every document_*.docx in the temp folder is read as text. Single requires exactly
            // one of them to mention this quote at this point.
            string lettre = Directory.GetFiles(Path.Combine(Path.GetTempPath(), "ValvoTo", "data", "temp"), "document_*.docx")
                .Select(Base.TexteDocx).Single(t => t.Contains("D-" + marque));
            Assert.Contains("M. Jean Du" + marque + "pont", lettre);
            // The dates in the letter are the start (today − 20) and end (today + 20) of validity,
            // written as dd/MM/yyyy.
            Assert.Contains("notre devis n° D-" + marque + "-1 du " + DateTime.Today.AddDays(-20).ToString("dd/MM/yyyy") + ", valable jusqu'au " + DateTime.Today.AddDays(20).ToString("dd/MM/yyyy"), lettre);

            // Au type 0, le courrier est imprimé de même
            using (new Messages())
            using (new Utilisateur().Dans<FrmCourrierDevis>(c => { Cliquer(c, "TSBSend"); c.Close(); }))
                new FrmCourrierDevis(devis + ";", 0, true).ShowDialog();
            // The direct call got the quote ID followed by ';', type 0 and true. It writes a
            // second document, so the count of files that mention the quote goes from one to two.
            Assert.Equal(2, Directory.GetFiles(Path.Combine(Path.GetTempPath(), "ValvoTo", "data", "temp"), "document_*.docx")
                .Select(Base.TexteDocx).Count(t => t.Contains("D-" + marque)));
        }

        [Fact]
        public void LeRappelMailDuDevisArriveEtSaDateEstNotee()
        {
            // A unique address, so the .eml file for this test can be told apart from the others.
            string email = "rappel." + marque + "@demo.example";
            long devis = DevisARappeler(email);

            RappelDepuisLEcranDesRappels("DGVCB_MAIL", "TSBRappelMail", u => u.Dans<FrmMailingDevis>(m =>
            {
                Cliquer(m, "TSBSend");
                if (m.Visible) m.Close(); // resté ouvert : le mail n'est pas parti
            }));

            // Only the first mail reminder date is checked; it must be today.
            Assert.Equal<object>(DateTime.Today, Base.Scalar("SELECT DateRappelMailSent01 FROM DEVIS WHERE ID = @d", "@d", devis));
            // The mail folder comes from VALVOTO_MAIL_DIR, or the fallback path when that variable
            // is unset.
            string eml = Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText).Single(t => t.Contains(email));
            Assert.Contains("Rappel : votre devis D-" + marque + "-1", eml);
            // The mail must carry a .pdf, checked as text in the .eml.
            Assert.Contains(".pdf", eml);
        }

        [Fact]
        public void UnDevisCreeDepuisLaFicheClientGardeSonAdresseDeChantier()
        {
            long chantier;
            long client = NouveauClient(out chantier);
            string adresse = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Messages())
                using (new Utilisateur()
                    .Dans<FrmListingClient>(f =>
                    {
                        // The search by marque leaves only this client, so row 0, column 1 opens
                        // its record.
                        Chercher(f, marque);
                        CliquerCellule(Controle<DataGridView>(f, "DGVListObj"), 1, 0);
                        f.Close();
                    })
                    .Dans<FrmFicheClient>(f => { Controle<Button>(f, "BTAddDevis").PerformClick(); f.Close(); })
                    .Dans<FrmFicheDevis>(f =>
                    {
                        // The site text is read before saving, as the quote form showed it on
                        // opening from the client record.
                        adresse = Controle<ComboBox>(f, "CBChantier").Text;
                        Cliquer(f, "TSBSave");
                        f.Close();
                    }))
                    Controle<Button>(fenetre, "BTListingClient").PerformClick();
            }
            finally
            {
                fenetre.Close();
            }

            // The address is shown as street and number, a comma, then postcode and locality.
            Assert.Equal("Rue du Chantier 3, 4000 Liège", adresse);
            // The client is new, so its only quote is the one just saved, and it must point at the
            // seeded site.
            Assert.Equal(chantier, Convert.ToInt64(Base.Scalar("SELECT IDAddresseChantier FROM DEVIS WHERE IDClient = @c", "@c", client)));
        }

        [Fact]
        public void LaDescriptionDUnPosteDuDevisEstSurLaFactureFaiteDeCeDevis()
        {
            long chantier;
            long client = NouveauClient(out chantier);
            // State 1 (ready), so the quote form is opened directly on an existing quote rather
            // than through the listing.
            long devis = NouveauDevis(client, chantier, 1, Jour(0), Jour(30), Jour(15), Jour(25));

            // La fiche du devis, comme le listing des devis l'ouvre ; la facture, comme la fiche la crée
            using (new Utilisateur()
                .Dans<FrmFicheDevis>(f => { Cliquer(f, "BTAddPost"); Cliquer(f, "TSBCreateFacture"); })
                .Dans<FrmAddPosteOptionInDevis>(d =>
                {
                    Controle<TextBox>(d, "TBLibelle").Text = "Cuisine";
                    Controle<TextBox>(d, "TBDescription").Text = "Pose des meubles hauts";
                    // Ticked so the post's description is carried onto the invoice.
                    Controle<CheckBox>(d, "CKBShowDescriptionFacture").Checked = true;
                    Cliquer(d, "TSBSave");
                })
                .Dans<FrmFicheFacture>(f =>
                {
                    ComboBox types = Controle<ComboBox>(f, "CBTypeFacture");
                    // Picks the invoice type whose text is exactly "Solde"; Single fails if there
                    // is none.
                    types.SelectedItem = types.Items.Cast<object>().Single(i => i.ToString() == "Solde");
                    Cliquer(f, "TSBSave");
                    f.Close();
                }))
                new FrmFicheDevis(client.ToString(), devis.ToString()).ShowDialog();

            // Comme l'aperçu de FrmFicheFacture
            object facture = Base.Scalar("SELECT ID FROM FACTURE WHERE IDDevis = @d", "@d", devis);
            string texte = Base.TexteDocx(docxMgr.generateDocxForFacture(FactureGenerator.getFacture(facture.ToString()), false, false, false, true));
            // The post holds no prestation, so its line reads Total HTVA: 0€. The description
            // follows the label and total, one text line each.
            Assert.Contains("Cuisine\nTotal HTVA: 0€\nPose des meubles hauts", texte);
        }
    }
}
