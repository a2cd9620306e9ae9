/*
 * Drives the invoice windows the way a user would: each test starts MainWindow, clicks a button,
 * and an Utilisateur replays scripted steps in each form as it opens, in the order given to Dans.
 * Data is seeded through Base.Exec, then checked with CONCAT_WS/GROUP_CONCAT queries, with grid
 * rows read through Lignes, or with the file paths that the WINWORD.EXE and xdg-open programs
 * write to the log named by an environment variable. Each test gets its own mark, so searches and
 * SQL filters only see its own rows.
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
    /** Les factures par les fenêtres de MainWindow : listing, facture depuis un devis, facture sans devis,
     *  rappels (mail et courrier) et factures trimestrielles */
    public class FacturesTests
    {
        /// <summary>
        /// Runs before each fact, because xUnit builds a new instance for every test.
        /// </summary>
        public FacturesTests() { Base.Connecter(); }

        // Une par test ; le X garde ces numéros hors des séries D-/F-<année> que RefMgr numérote
        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /** Un client et son adresse de chantier */
        private long NouveauClient(string email, out long chantier)
        {
            // The mark sits inside the surname, so searching the listings by the mark finds this
            // client. An empty email is allowed for tests that send no mail.
            long client = Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', @e, 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Ver" + marque + "hagen", "@e", email);
            // The chantier ID is returned through the out parameter for the quotes and hidden
            // quotes that refer to it.
            chantier = Base.Exec("INSERT INTO ADRESSE_CHANTIER (IDClient, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite) VALUES (@c, 'Rue du Chantier', '3', '4000', 'Liège')", "@c", client);
            return client;
        }

        /** Un devis accepté de 220 € HTVA : un poste avec 2 x 50 € de carrelage et 3 h x 40 € de pose, à 21 %, acompte 30 % */
        private long DevisAccepte(long client, long chantier)
        {
            // The quote is accepted, with FactureAcompte = 1 and PCAcompte = 30. Its validity and
            // reduction dates are all today. The number "D-<mark>-1" is what the listing row
            // shows.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, IDAddresseChantier, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, Accepte, EtatDevis, FactureAcompte, PCAcompte, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @a, @num, @j, @j, 21, 1, 4, 1, 30, '', 220, 266.20, '', @j)", "@c", client, "@a", chantier, "@num", "D-" + marque + "-1", "@j", DateTime.Today);
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste salle de bains', '', 1)", "@d", devis);
            long mat = Base.Exec("INSERT INTO MATERIAUX (Libelle, IDTypeUnite, PrixVente, Marque, Description) VALUES ('Carrelage gris', 1, 50, '', '')");
            long unite = Base.Exec("INSERT INTO TYPE_UNITE_MAINOEUVRE (Libelle) VALUES ('heure')");
            long mo = Base.Exec("INSERT INTO MAINOEUVRE (Libelle, IDTypeUnite, PrixUnitaire) VALUES ('Pose carrelage', @u, 40)", "@u", unite);
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT (IDMateriaux, IDPoste, Nombre, PrixVente, TVA, PrestationOrdre) VALUES (@m, @p, 2, 50, 21, 1)", "@m", mat, "@p", poste);
            // This labour line leaves PrixVisibleDevis to the column default.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MO (IDMO, IDPoste, Nombre, PrixVente, TVA, PrestationOrdre) VALUES (@m, @p, 3, 40, 21, 2)", "@m", mo, "@p", poste);
            return devis;
        }

        /** Une facture de solde de 100 € HTVA sur le devis, avec son poste et sa prestation */
        private long Facture(long devis, long client, string numero, DateTime date, DateTime echeance)
        {
            // TypeFacture 3 with PCsurTotal 100, for 100 € HTVA and 121 € TVAC (100 × 1,21).
            long facture = Base.Exec("INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC) " +
                "VALUES (@d, @c, @num, @date, @e, 3, 100, '', 100, 121)", "@d", devis, "@c", client, "@num", numero, "@date", date, "@e", echeance);
            // The invoice section is named "Poste cuisine", unlike the quote's section. The
            // document checks look for this name, which shows the printed invoice was built from
            // the invoice copy.
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE_FACTURE (IDFacture, Libelle, DescriptionFacture, PosteOptionOrdre) VALUES (@f, 'Poste cuisine', '', 1)", "@f", facture);
            // One material line: 1 × 100 = 100 € at 100 %.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT_FACTURE (IDFacture, IDPosteFacture, LibMat, Pourcent, Montant, Nombre, PrixVente, TVA, LibelleUnite, Marque, Description) " +
                "VALUES (@f, @p, 'Plan de travail', 100, 100, 1, 100, 21, 'pièce', '', '')", "@f", facture, "@p", poste);
            return facture;
        }

        /** Une facture sans devis comme FrmFicheFactureWithoutDevis l'enregistre : son devis caché Z-, sans DateForReducFast */
        private long FactureSansDevis(long client, long chantier, string numero, DateTime date, DateTime echeance)
        {
            // The hidden quote takes the invoice's dates as its validity period and carries no
            // EtatDevis or DateForReducFast. The invoice itself is then built by the same helper
            // as quote-based invoices.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, Accepte, TexteLibre, MontantHTVA, MontantTVAC, IDAddresseChantier, ReferenceClient) " +
                "VALUES (@c, @num, @date, @e, 21, 1, '', 100, 121, @a, '')", "@c", client, "@num", "Z-" + marque + "-1", "@date", date, "@e", echeance, "@a", chantier);
            return Facture(devis, client, numero, date, echeance);
        }

        /** Ouvre la fenêtre par son bouton de MainWindow ("demo"), l'utilisateur y jouant ses étapes */
        private static void DepuisMainWindow(string bouton, Func<Utilisateur, Utilisateur> etapes)
        {
            // Starts MainWindow through Ihm.Demarrer with no argument.
            MainWindow fenetre = Demarrer();
            try
            {
                // The Utilisateur is disposed only after PerformClick returns. Modal windows
                // opened by the click run the scripted steps while the click is still in progress.
                using (etapes(new Utilisateur()))
                    Controle<Button>(fenetre, bouton).PerformClick();
            }
            finally
            {
                // Closing in finally keeps a failed step from leaving MainWindow open for the next
                // test.
                fenetre.Close();
            }
        }

        /** Les fichiers que le remplaçant de Word (WINWORD.EXE, par VALVOTO_WINWORD_LOG) ou du bureau (xdg-open, par
         *  VALVOTO_OUVERTURES) a reçus pendant action */
        private List<string> Ouverts(string variable, Action action)
        {
            // The log path depends on the variable and the mark. A second call with the same
            // variable in the same test therefore appends to the same file, and lines from earlier
            // calls stay in it.
            string journal = Path.Combine(Path.GetTempPath(), variable + "_" + marque + ".log");
            // The previous value is kept so the environment is restored even if the action throws.
            string avant = Environment.GetEnvironmentVariable(variable);
            // Set before the action so that processes launched during it inherit the variable.
            Environment.SetEnvironmentVariable(variable, journal);
            try
            {
                action();
            }
            finally
            {
                Environment.SetEnvironmentVariable(variable, avant);
            }
            // Le remplaçant est un processus à part : ses lignes peuvent arriver après le retour
            System.Threading.Thread.Sleep(1000);
            // A missing log gives an empty list rather than an error. Quotes around each logged
            // path are trimmed so the paths can be compared and opened.
            return File.Exists(journal) ? File.ReadAllLines(journal).Select(l => l.Trim('"')).ToList() : new List<string>();
        }

        /** Coche la case (colonne) de la facture dans la grille des rappels */
        private static void Cocher(Form rappels, long facture, string colonne)
        {
            // Column 1 holds the invoice ID. Single fails if the invoice is absent from the
            // reminder grid or appears twice. The checkbox is then set through the named column.
            Controle<DataGridView>(rappels, "DGVListObj").Rows.Cast<DataGridViewRow>()
                .Single(r => Convert.ToString(r.Cells[1].Value) == facture.ToString()).Cells[colonne].Value = true;
        }

        [Fact]
        public void UneFactureEstListeePuisTrouveeEtOuverteDepuisLeListingDesFactures()
        {
            long chantier;
            // No email is needed, since nothing is sent in this test.
            long client = NouveauClient("", out chantier);
            string numero = "F-" + marque + "-1";
            // The invoice is dated today and due in 15 days.
            Facture(DevisAccepte(client, chantier), client, numero, DateTime.Today, DateTime.Today.AddDays(15));
            List<string> listes = null, trouves = null, entier = null;
            string ouverte = null;

            DepuisMainWindow("BTListFactures", u => u
                .Dans<FrmListingFacture>(f =>
                {
                    // Rows are read three times in one listing: first unfiltered, then filtered by
                    // the full number, then filtered by the mark.
                    DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                    listes = Lignes(grille);
                    Chercher(f, numero);
                    entier = Lignes(grille);
                    Chercher(f, marque);
                    trouves = Lignes(grille);
                    // Clicking cell (3, 0) of the first filtered row opens that invoice's form,
                    // which the next step handles.
                    CliquerCellule(grille, 3, 0);
                })
                .Dans<FrmFicheFacture>(f =>
                {
                    // The number is read before closing, since the assertion runs after the window
                    // is gone.
                    ouverte = Champ<TextBox>(f, "TBFactureNr").Text;
                    f.Close();
                })
                .Dans<FrmListingFacture>(f => f.Close()));

            // The unfiltered listing must already contain the invoice with its client name.
            Assert.Contains(listes, l => l.Contains(numero) && l.Contains("Ver" + marque + "hagen"));
            // Lignes joins cells with " | ". The expected row holds the invoice number, quote
            // number, surname, first name and "NON", and filtering by the mark leaves only this
            // row.
            Assert.Contains(numero + " | D-" + marque + "-1 | Ver" + marque + "hagen | Jean | NON", trouves.Single());
            // Le numéro entier aussi
            Assert.Equal(trouves, entier);
            Assert.Equal(numero, ouverte);
        }

        [Fact]
        public void UneFactureDAcompteCreeeDepuisLaFicheDuDevisOuverteParLeListingDesDevis()
        {
            long chantier;
            long client = NouveauClient("", out chantier);
            long devis = DevisAccepte(client, chantier);

            // On MainWindow, "button4" opens the quote listing.
            DepuisMainWindow("button4", u => u
                .Dans<FrmListingDevis>(f =>
                {
                    Chercher(f, marque);
                    // Cell (2, 0) of the single filtered row opens the quote form, and
                    // "TSBCreateFacture" there opens a new invoice form.
                    CliquerCellule(Controle<DataGridView>(f, "DGVListObj"), 2, 0);
                })
                .Dans<FrmFicheDevis>(f => Cliquer(f, "TSBCreateFacture"))
                .Dans<FrmFicheFacture>(f =>
                {
                    myComboBox type = Champ<myComboBox>(f, "CBTypeFacture");
                    // The type is chosen by its ID through getIndexForID, not by its position in
                    // the list.
                    type.SelectedIndex = type.getIndexForID("1");
                    // Saving writes the FACTURE row checked below. Its amounts are 30 % of the
                    // quote: 220 × 0,30 = 66.00 HTVA and 266.20 × 0,30 = 79.86 TVAC. The number
                    // pattern keeps the year from its second digit on, so 2024 gives "F-024"
                    // followed by four digits.
                    Cliquer(f, "TSBSave");
                    f.Close();
                })
                .Dans<FrmListingDevis>(f => f.Close()));

            // Acompte (type 1) de 30 % du devis, numéroté dans la série F-<yyy> de l'année, ses postes et prestations copiés du devis
            Assert.Matches("^F-" + DateTime.Today.ToString("yyyy").Substring(1) + @"\d{4}\|1\|30\|66.00\|79.86\|" + client + "$",
                Convert.ToString(Base.Scalar("SELECT GROUP_CONCAT(CONCAT_WS('|', NumeroFacture, TypeFacture, PCsurTotal, MontantHTVA, MontantTVAC, IDClient)) FROM FACTURE WHERE IDDevis = @d", "@d", devis)));
            // The section and both lines are copied at 30 %: material 100 × 0,30 = 30.00 and
            // labour 120 × 0,30 = 36.00. GROUP_CONCAT returns a single string because there is one
            // section with one line of each kind.
            Assert.Equal("Poste salle de bains|Carrelage gris|30.00|30.00|Pose carrelage|30.00|36.00", Convert.ToString(Base.Scalar(
                "SELECT GROUP_CONCAT(CONCAT_WS('|', p.Libelle, m.LibMat, m.Pourcent, m.Montant, o.LibMO, o.Pourcent, o.Montant)) FROM FACTURE f " +
                "JOIN DEVIS_POSTE_FACTURE p ON p.IDFacture = f.ID JOIN DEVIS_POSTE_PREST_MAT_FACTURE m ON m.IDPosteFacture = p.ID " +
                "JOIN DEVIS_POSTE_PREST_MO_FACTURE o ON o.IDPosteFacture = p.ID WHERE f.IDDevis = @d", "@d", devis)));
        }

        [Fact]
        public void UneFactureSansDevisAvecUnePrestationUniqueEnregistreeApercueEtImprimee()
        {
            long chantier;
            long client = NouveauClient("", out chantier);
            // A material unit named 'forfait' is created so that the unique service can be given a
            // unit that is checked later.
            long unite = Base.Exec("INSERT INTO TYPE_UNITE_MATERIAUX (Libelle) VALUES ('forfait')");

            // "word" is filled by the inner Ouverts and "pdf" by the outer one, so both log
            // variables are set during the whole run.
            List<string> word = null, pdf;
            using (new Messages())
                pdf = Ouverts("VALVOTO_OUVERTURES", () => word = Ouverts("VALVOTO_WINWORD_LOG", () => DepuisMainWindow("BTNewFactureSansDevis", u => u
                    .Dans<FrmFicheFactureWithoutDevis>(f =>
                    {
                        // The client is chosen by ID. Saving first creates the invoice and its
                        // hidden quote, which the section and service are attached to.
                        myComboBox clients = Champ<myComboBox>(f, "CBClient");
                        clients.SelectedIndex = clients.getIndexForID(client.ToString());
                        Cliquer(f, "TSBSave");
                        Cliquer(f, "BTAddPost");
                        // The "AJOUTER PRESTATION" button is created at runtime inside the section
                        // panel, so it is found by its text.
                        Champ<TableLayoutPanel>(f, "TLPDevisPostesOptions").Controls.OfType<myButton>().Single(b => b.Text == "AJOUTER PRESTATION").PerformClick();
                        // Preview, then print, then close. The Dans steps below follow the order
                        // in which these clicks open the dialogs.
                        Cliquer(f, "TSBPreview");
                        Cliquer(f, "TSBPrintFacture");
                        Cliquer(f, "TSBClose");
                    })
                    .Dans<FrmAddPosteOptionInDevis>(f =>
                    {
                        Champ<TextBox>(f, "TBLibelle").Text = "Poste plomberie";
                        Cliquer(f, "TSBSave");
                    })
                    .Dans<FrmAddPrestationInDevis>(f =>
                    {
                        // Switches the service form to a single service, typed by name and price,
                        // instead of a catalogue choice.
                        Cliquer(f, "TSBPresUniq");
                        Champ<TextBox>(f, "TBNomPrestation").Text = "Reparation fuite";
                        Champ<NumericUpDown>(f, "NumPrix").Value = 150;
                        myComboBox unites = Champ<myComboBox>(f, "CBUnites");
                        unites.SelectedIndex = unites.getIndexForID(unite.ToString());
                        Cliquer(f, "BTClose");
                    }))));

            // Le devis caché Z-, accepté ; la facture de solde à 100 % ; le poste et sa prestation unique (type 5)
            string numero = Convert.ToString(Base.Scalar("SELECT NumeroFacture FROM FACTURE WHERE IDClient = @c", "@c", client));
            // The hidden quote is numbered "Z-" plus seven digits, accepted, and tied to the
            // chantier. The invoice is a balance invoice at 100 %: 150.00 HTVA and 150 × 1,21 =
            // 181.50 TVAC.
            Assert.Matches("^Z-\\d{7}\\|1\\|" + chantier + "\\|" + numero + "\\|3\\|100\\|150.00\\|181.50$", Convert.ToString(Base.Scalar(
                "SELECT CONCAT_WS('|', d.NumeroDevis, d.Accepte, d.IDAddresseChantier, f.NumeroFacture, f.TypeFacture, f.PCsurTotal, f.MontantHTVA, f.MontantTVAC) " +
                "FROM FACTURE f JOIN DEVIS d ON d.ID = f.IDDevis WHERE f.IDClient = @c", "@c", client)));
            // The invoiced line refers to its quote line through IDPrestation, and from there to
            // the material that was created for the service.
            Assert.Equal("Poste plomberie|Reparation fuite|100.00|150.00|forfait|5", Convert.ToString(Base.Scalar(
                "SELECT GROUP_CONCAT(CONCAT_WS('|', p.Libelle, m.LibMat, m.Pourcent, m.Montant, m.LibelleUnite, x.IDTypeMateriaux)) FROM FACTURE f " +
                "JOIN DEVIS_POSTE_FACTURE p ON p.IDFacture = f.ID JOIN DEVIS_POSTE_PREST_MAT_FACTURE m ON m.IDPosteFacture = p.ID " +
                "JOIN DEVIS_POSTE_PREST_MAT dm ON dm.ID = m.IDPrestation JOIN MATERIAUX x ON x.ID = dm.IDMateriaux WHERE f.IDClient = @c", "@c", client)));
            // Aperçue : le PDF ouvert par le bureau ; imprimée : figée, son document ouvert dans Word
            Assert.EndsWith(".pdf", pdf.Single(o => o.Contains("facture_" + numero + "_")));
            // Printing sets Locked to 1 on the invoice.
            Assert.Equal(1, Convert.ToInt32(Base.Scalar("SELECT Locked FROM FACTURE WHERE IDClient = @c", "@c", client)));
            // The file sent to Word is named after the invoice number, and its text carries the
            // new section, the service and the client.
            string texte = Base.TexteDocx(word.Single(o => o.Contains("facture_" + numero + "_")));
            Assert.Contains("Poste plomberie", texte);
            Assert.Contains("Reparation fuite", texte);
            Assert.Contains("M. Ver" + marque + "hagen Jean", texte);
        }

        [Fact]
        public void UnRappelDeFactureSansDevisEnvoyeParMailEtImprimeParCourrier()
        {
            // A unique address lets a single .eml file be picked out among those left by other
            // runs.
            string email = "rappel." + marque + "@demo.example";
            long chantier;
            long client = NouveauClient(email, out chantier);
            string numero = "F-" + marque + "-1";
            // The invoice is dated 30 days ago and was due 15 days ago.
            long facture = FactureSansDevis(client, chantier, numero, DateTime.Today.AddDays(-30), DateTime.Today.AddDays(-15));

            List<string> word;
            using (new Messages())
                word = Ouverts("VALVOTO_WINWORD_LOG", () => DepuisMainWindow("BTRappelFacture", u => u
                    .Dans<FrmFicheRappelFacture>(f =>
                    {
                        // The mail box is checked and sent first, then the mail-mode box. Each
                        // button opens its own window, handled in the same order by the Dans steps
                        // below.
                        Cocher(f, facture, "DGVCB_MAIL");
                        Cliquer(f, "TSBRappelMail");
                        Cocher(f, facture, "DGVCB_COURRIER");
                        Cliquer(f, "TSBRappelCourrier");
                        f.Close();
                    })
                    .Dans<FrmMailingFacture>(f => Cliquer(f, "TSBSend"))
                    .Dans<FrmCourrierFacture>(f =>
                    {
                        Cliquer(f, "TSBSend");
                        f.Close();
                    })));

            // Both reminder dates are stored as today and compared in yyyy-MM-dd form.
            Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd") + "|" + DateTime.Today.ToString("yyyy-MM-dd"), Convert.ToString(Base.Scalar(
                "SELECT CONCAT_WS('|', DateRappelMail, DateRappelCourrier) FROM FACTURE WHERE ID = @f", "@f", facture)));
            // Le mail, avec la facture en PDF
            string eml = Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText).Single(t => t.Contains(email));
            // The reminder mail's text and the name of the attached invoice file both appear in
            // the .eml.
            Assert.Contains("Rappel de paiement", eml);
            Assert.Contains("facture_" + numero + "_", eml);
            // Le courrier de rappel, puis la facture, ouverts dans Word pour l'impression
            Assert.Contains("notre facture n° " + numero + " du " + DateTime.Today.AddDays(-30).ToString("dd/MM/yyyy"), Base.TexteDocx(word.Single(o => o.Contains("document_"))));
            // The invoice printed with the reminder letter is built from the invoice's own
            // section, "Poste cuisine".
            Assert.Contains("Poste cuisine", Base.TexteDocx(word.Single(o => o.Contains("facture_" + numero + "_"))));

            // Au type 0, le courrier imprimé porte le texte donné
            word = Ouverts("VALVOTO_WINWORD_LOG", () =>
            {
                // Here the form is opened directly: the invoice ID followed by ";", type 0, a
                // title and a text template. The #NUMERO_FACTURE# placeholder must be replaced by
                // the invoice number.
                using (new Messages())
                using (new Utilisateur().Dans<FrmCourrierFacture>(f => { Cliquer(f, "TSBSend"); f.Close(); }))
                    new FrmCourrierFacture(facture + ";", 0, true, "Rappel", "Texte donné pour la facture #NUMERO_FACTURE#").ShowDialog();
            });
            // Last is used because this log file is the one from the first run, so the earlier
            // letter is still listed ahead of the new one.
            Assert.Contains("Texte donné pour la facture " + numero, Base.TexteDocx(word.Last(o => o.Contains("document_"))));
        }

        [Fact]
        public void LesFacturesDuTrimestreAvecEtSansDevisImprimeesDansWord()
        {
            long chantier;
            // Both invoices share one client, so every printed document must name the same client.
            long client = NouveauClient("", out chantier);
            // Le 3e trimestre de 2013, que les autres tests laissent vide
            string avecDevis = "F-" + marque + "-1", sansDevis = "F-" + marque + "-2";
            // The two invoice dates, 1 July and 30 September, sit on the first and last days of
            // the quarter, so both ends of the range are checked.
            Facture(DevisAccepte(client, chantier), client, avecDevis, new DateTime(2013, 7, 1), new DateTime(2013, 7, 16));
            FactureSansDevis(client, chantier, sansDevis, new DateTime(2013, 9, 30), new DateTime(2013, 10, 15));
            List<string> listees = null;

            List<string> word = Ouverts("VALVOTO_WINWORD_LOG", () => DepuisMainWindow("BTPrintFacturesTrim", u => u
                .Dans<FrmPrintFacturesBundle>(f =>
                {
                    // Only the year of the picker's value matters here, and the quarter is typed
                    // as text.
                    Champ<DateTimePicker>(f, "dtpYear").Value = new DateTime(2013, 1, 1);
                    Champ<ComboBox>(f, "CBQuarter").Text = "3";
                    // "BTGO" fills the panel with one label per invoice of the quarter. The labels
                    // are read before printing.
                    Cliquer(f, "BTGO");
                    listees = Champ<TableLayoutPanel>(f, "TLPListingFactures").Controls.OfType<myLabel>().Select(l => l.Text).ToList();
                    Cliquer(f, "BTPrintWord");
                    f.Close();
                })));

            // The later invoice, without a quote, is expected first. The quarter holding no other
            // invoices is what makes this exact list possible.
            Assert.Equal(new[] { sansDevis, avecDevis }, listees);
            // Un document par facture, ouvert dans Word, avec son poste et le client
            Assert.Equal(2, word.Count);
            foreach (string numero in listees)
            {
                // Each document is matched to its invoice through the number in its file name.
                string texte = Base.TexteDocx(word.Single(o => o.Contains("facture_" + numero + "_")));
                Assert.Contains(numero, texte);
                Assert.Contains("Poste cuisine", texte);
                Assert.Contains("M. Ver" + marque + "hagen Jean", texte);
            }
        }
    }
}
