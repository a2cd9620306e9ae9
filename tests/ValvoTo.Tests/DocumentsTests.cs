/*
 * Builds quotes and invoices directly in the database with Base.Exec, renders them through
 * docxMgr, and checks the result by reading the document text back with Base.TexteDocx. The
 * assertions cover names, addresses, item labels and totals. The static mark is put into every
 * client name and document number, so each assertion finds only the rows this run created. The
 * last test sends an email whose attachment path does not exist, then reads the .eml files left in
 * the mail directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace ValvoTo.Tests
{
    /** Documents : devis et facture en .docx (docxMgr), PDF (ConvertToPDF), courriel (emailMgr), listing Excel (TransformToExcel) */
    public class DocumentsTests
    {
        /// <summary>
        /// xUnit creates a new instance for each fact, so the connection and the working folders
        /// are set up again before every test.
        /// </summary>
        public DocumentsTests()
        {
            Base.Connecter();
            // Les dossiers de travail que MainWindow crée au démarrage (docxMgr écrit dans data\temp)
            checkdir.NewDirOk();
        }

        // Le X garde ces numéros hors des séries D-/F-<année> que RefMgr numérote
        private static readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /// <summary>
        /// The returned value from Base.Exec is used as the new client's ID. The name combines
        /// "Dupont" with the mark, and the documents print it between the title and the first name,
        /// as in "M. Dupont&lt;mark&gt; Jean".
        /// </summary>
        private static long NouveauClient()
        {
            return Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Dupont" + marque);
        }

        /** Un devis de 220 € HTVA (266,20 € TVAC) : un poste avec 2 x 50 € de carrelage et 3 h x 40 € de pose, à 21 % (la pose à tvaPose %) */
        private static long NouveauDevis(long client, int prixVisible = 1, int tvaPose = 21, int reduction = 0)
        {
            // The stored TVAC is 121 (the 100 € material line plus 21 %) plus the 120 € labour
            // line at tvaPose. At 21 % that gives 121 + 145.20 = 266.20, and at 6 % it gives 121 +
            // 127.20 = 248.20. The reduction goes into NumPCReducGlobale.
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast, NumPCReducGlobale) " +
                "VALUES (@c, @num, '2024-03-01', '2024-04-01', 21, '', 220, @tvac, '', '2024-03-01', @r)", "@c", client, "@num", "D-" + marque,
                "@tvac", 121m + 120m * (100 + tvaPose) / 100, "@r", reduction);
            // Each quote gets exactly one section, which both lines below point to.
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste salle de bains', '', 1)", "@d", devis);
            // Each call inserts a fresh material. Its sale price of 50 matches the PrixVente
            // copied onto the quote line.
            long mat = Base.Exec("INSERT INTO MATERIAUX (Libelle, IDTypeUnite, PrixVente, Marque, Description) VALUES ('Carrelage gris', 1, 50, '', '')");
            long unite = Base.Exec("INSERT INTO TYPE_UNITE_MAINOEUVRE (Libelle) VALUES ('heure')");
            // Each call also creates its own labour unit and labour item, priced at 40 per unit.
            long mo = Base.Exec("INSERT INTO MAINOEUVRE (Libelle, IDTypeUnite, PrixUnitaire) VALUES ('Pose carrelage', @u, 40)", "@u", unite);
            // Material line: 2 × 50 = 100 € at 21 %, listed first in the section.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT (IDMateriaux, IDPoste, Nombre, PrixVente, TVA, PrestationOrdre) VALUES (@m, @p, 2, 50, 21, 1)", "@m", mat, "@p", poste);
            // Labour line: 3 × 40 = 120 € at tvaPose, listed second. It is the only line that sets
            // PrixVisibleDevis, so prixVisible = 0 hides only this line's price.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MO (IDMO, IDPoste, Nombre, PrixVente, TVA, PrixVisibleDevis, PrestationOrdre) VALUES (@m, @p, 3, 40, @t, @v, 2)",
                "@m", mo, "@p", poste, "@t", tvaPose, "@v", prixVisible);
            return devis;
        }

        [Fact]
        public void LeDevisEnDocxReprendClientPostePrestationsEtTotaux()
        {
            // Uses the defaults: everything at 21 %, prices visible, no reduction, giving 220 €
            // HTVA and 266,20 € TVAC.
            long devis = NouveauDevis(NouveauClient());

            // Comme FrmMailingDevis : passage par Word, logos en tête et pied
            string fichier = docxMgr.generateDocxForDevis(DevisGenerator.getDevis(devis.ToString()), false, true);

            // The checks expect the title, name and first name on one line, the street followed by
            // the number, and amounts written with a decimal comma and no space before the euro
            // sign.
            string texte = Base.TexteDocx(fichier);
            Assert.Contains("M. Dupont" + marque + " Jean", texte);
            Assert.Contains("Rue des Tests 7", texte);
            Assert.Contains("D-" + marque, texte);
            Assert.Contains("Poste salle de bains", texte);
            Assert.Contains("Carrelage gris", texte);
            Assert.Contains("Pose carrelage", texte);
            Assert.Contains("Total HTVA: 220", texte);
            Assert.Contains("266,20€", texte);

            // Deux taux et 10 % de réduction : chaque ligne par taux garde ses montants, le total reprend le devis
            texte = Base.TexteDocx(docxMgr.generateDocxForDevis(DevisGenerator.getDevis(NouveauDevis(NouveauClient(), 1, 6, 10).ToString()), false, false));
            // The figures appear as consecutive lines of the extracted text. At 21 %: base 100, 10
            // % off gives 90, VAT 18,90. At 6 %: base 120, 10 % off gives 108, VAT 6,48. Total VAT
            // is 18,90 + 6,48 = 25,38, and the amount due is 90 + 108 + 25,38 = 223,38.
            Assert.Contains("21%\n100€\n10%\n90€\n18,90€", texte);
            Assert.Contains("6%\n120€\n10%\n108€\n6,48€", texte);
            Assert.Contains("Montant TVA\n25,38€", texte);
            Assert.Contains("A payer\n223,38€", texte);
        }

        [Fact]
        public void UnPrixCacheCacheLesPrixDuPosteSaufLeSousTotal()
        {
            // With prixVisible = 0, the labour line is stored with PrixVisibleDevis = 0.
            long devis = NouveauDevis(NouveauClient(), 0);

            // Comme l'aperçu de FrmFicheDevis
            string texte = Base.TexteDocx(docxMgr.generateDocxForDevis(DevisGenerator.getDevis(devis.ToString()), false, false, false, true));

            Assert.Contains("Carrelage gris", texte);
            // Once prices are hidden, no unit-price header and no "50€" amount may appear
            // anywhere, even though the material line itself is visible.
            Assert.DoesNotContain("Prix Unitaire", texte);
            Assert.DoesNotContain("50€", texte);
            // The section subtotal still adds up the whole 220 €, hidden lines included.
            Assert.Contains("SOUS-TOTAL HTVA: 220€", texte);
        }

        [Fact]
        public void LaFactureEnDocxReprendPostesEtTotaux()
        {
            long client = NouveauClient();
            long devis = NouveauDevis(client);
            // The invoice repeats the quote's totals with PCsurTotal = 100, so the rendered totals
            // should match the quote test.
            long facture = Base.Exec("INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC) " +
                "VALUES (@d, @c, @num, '2024-05-02', '2024-06-01', 1, 100, '', 220, 266.20)", "@d", devis, "@c", client, "@num", "F-" + marque);
            // Invoices carry their own copy of the section in DEVIS_POSTE_FACTURE; the quote's
            // section is not reused.
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE_FACTURE (IDFacture, Libelle, DescriptionFacture, PosteOptionOrdre) VALUES (@f, 'Poste salle de bains', '', 1)", "@f", facture);
            // Invoiced material line at 100 %: Montant 100 = 2 × 50.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT_FACTURE (IDFacture, IDPosteFacture, LibMat, Pourcent, Montant, Nombre, PrixVente, TVA, LibelleUnite, Marque, Description) " +
                "VALUES (@f, @p, 'Carrelage gris', 100, 100, 2, 50, 21, 'm²', '', '')", "@f", facture, "@p", poste);
            // Invoiced labour line at 100 %: Montant 120 = 3 × 40.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MO_FACTURE (IDFacture, IDPosteFacture, LibMO, Pourcent, Montant, Nombre, PrixVente, TVA, LibelleUnite) " +
                "VALUES (@f, @p, 'Pose carrelage', 100, 120, 3, 40, 21, 'heure')", "@f", facture, "@p", poste);

            // Comme l'aperçu de FrmFicheFacture : le DocX de la facture
            string fichier = docxMgr.generateDocxForFacture(FactureGenerator.getFacture(facture.ToString()), false, false, false, true);

            // The "FACTURE" heading and the F- number show that the invoice template was used, not
            // the quote template.
            string texte = Base.TexteDocx(fichier);
            Assert.Contains("FACTURE", texte);
            Assert.Contains("M. Dupont" + marque + " Jean", texte);
            Assert.Contains("F-" + marque, texte);
            Assert.Contains("Poste salle de bains", texte);
            Assert.Contains("Carrelage gris", texte);
            Assert.Contains("Pose carrelage", texte);
            Assert.Contains("Total HTVA: 220", texte);
            Assert.Contains("266,20€", texte);
        }

        [Fact]
        public void SansFichierJointLeCourrielPartQuandMeme()
        {
            // The attachment path points into the temp folder under a name that is never created.
            // SendEmail must still return true.
            Assert.True(emailMgr.SendEmail("client@demo.example", "Sans piece jointe " + marque, "Bonjour", Path.Combine(Path.GetTempPath(), "absent_" + marque + ".pdf")));

            // The mail directory is VALVOTO_MAIL_DIR, or /tmp/valvoto/mail when that is unset.
            // Single requires exactly one message carrying this run's subject, which the mark
            // keeps unique across runs.
            string eml = Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText).Single(t => t.Contains("Sans piece jointe " + marque));
            // The message must contain no "attachment" text at all, so the missing file was
            // skipped rather than attached empty.
            Assert.DoesNotContain("attachment", eml);
        }
    }
}
