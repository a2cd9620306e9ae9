/*
 * Checks the modal dialogs opened from the devis, facture and configuration windows. Each test
 * seeds a devis, and when needed postes, options, a facture or its lines, through Base. Inside
 * Ecran it shows the parent form on an STA thread and lets AvecDialogue click the button that
 * opens the dialog, then act on the dialog once it is visible. Results are read back through
 * DevisGenerator, FactureGenerator or a direct query. AvecDialogue relies on a WinForms timer that
 * ticks inside the dialog's modal loop, so the dialog is driven while the click that opened it is
 * still blocked, and any exception from the screen thread or a dialog step is rethrown on the test
 * thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

using static ValvoTo.Tests.Ihm;

namespace ValvoTo.Tests
{
    /** Les dialogues ouverts par les fiches (sous Xvfb) : poste ou option d'un devis, ordre des postes,
     *  graphique en grand, aide des balises des textes */
    public class DialogsTests
    {
        public DialogsTests()
        {
            // Calling Connecter runs Base's static constructor, which sets the "demo" http path
            // before any program code queries the database.
            Base.Connecter();
        }

        /// <summary>
        /// Static, so every test in this class shares one mark; each NouveauDevis call adds another
        /// "Dupont" client with it, and tests find their rows by the returned IDs rather than by
        /// name.
        /// </summary>
        private static readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /** Un devis sans poste, avec son adresse de chantier */
        private static long NouveauDevis(out long client)
        {
            // The client ID comes back through out, because FrmFicheDevis and FrmFicheFacture need
            // it alongside the devis ID.
            client = Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Dupont" + marque);
            long chantier = Base.Exec("INSERT INTO ADRESSE_CHANTIER (IDClient, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite) VALUES (@c, 'Rue du Chantier', '3', '4000', 'Liège')", "@c", client);
            // Zero totals and no DEVIS_POSTE rows, so a generated devis holds only what the test
            // adds.
            return Base.Exec("INSERT INTO DEVIS (IDClient, IDAddresseChantier, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @a, @num, '2024-03-01', '2024-04-01', 21, '', 0, 0, '', '2024-03-01')", "@c", client, "@a", chantier, "@num", "D-" + marque);
        }

        /** Les formulaires de WinForms vivent dans un fil STA */
        private static void Ecran(Action a)
        {
            Exception erreur = null;
            // An exception escaping a thread would end the whole test process, so it is caught
            // here and kept for the test thread.
            Thread fil = new Thread(() => { try { a(); } catch (Exception e) { erreur = e; } });
            // WinForms forms and their modal loops need a single-threaded apartment, which test
            // threads do not guarantee.
            fil.SetApartmentState(ApartmentState.STA);
            fil.Start();
            fil.Join();
            // Rethrown after Join, so the test fails with the screen-thread error as its inner
            // exception.
            if (erreur != null) throw new Exception("Dans le fil de l'écran", erreur);
        }

        /** ouvrir() affiche un dialogue modal T : dès qu'il est à l'écran, agir(dialogue) s'en sert et le ferme */
        private static void AvecDialogue<T>(Action ouvrir, Action<T> agir) where T : Form
        {
            bool vu = false;
            Exception erreur = null;
            // A WinForms timer ticks on the message loop of the thread that starts it; the modal
            // loop run by ouvrir() keeps that loop turning, so ticks arrive while the dialog
            // blocks.
            System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 100 };
            minuterie.Tick += (s, e) =>
            {
                T dialogue = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialogue == null) return;
                // Stopped before agir runs, so agir runs once even if it or the Close that follows
                // pumps messages and lets another tick through.
                minuterie.Stop();
                vu = true;
                // The error is kept rather than thrown from the tick, so the dialog is still
                // closed below and ouvrir() can return.
                try { agir(dialogue); }
                catch (Exception ex) { erreur = ex; }
                // Saving may already close the dialog; otherwise it is closed here, which ends the
                // modal loop and lets ouvrir() return.
                if (dialogue.Visible) dialogue.Close();
            };
            minuterie.Start();
            ouvrir();
            minuterie.Dispose();
            if (erreur != null) throw new Exception("Dans le dialogue " + typeof(T).Name, erreur);
            // If ouvrir() returned without the dialog becoming visible, no tick found it and vu
            // stays false.
            Assert.True(vu, typeof(T).Name + " ne s'est pas ouvert");
        }

        private static List<string> Libelles(long devis)
        {
            // Each entry reads type then label, for example "POSTE:Poste A", which lets order and
            // kind be compared in one list.
            return DevisGenerator.getDevis(devis.ToString()).getListPostes().Select(p => p.type_poste + ":" + p.getLibelle()).ToList();
        }

        [Fact]
        public void UnPosteAjouteDepuisLaFicheDevisEstDansLeDevisGenere()
        {
            long client;
            long devis = NouveauDevis(out client);

            Ecran(() =>
            {
                FrmFicheDevis fiche = new FrmFicheDevis(client.ToString(), devis.ToString());
                fiche.Show();
                AvecDialogue<FrmAddPosteOptionInDevis>(() => Cliquer(fiche, "BTAddPost"), d =>
                {
                    Champ<TextBox>(d, "TBLibelle").Text = "Poste cuisine";
                    Champ<TextBox>(d, "TBDescription").Text = "Démontage de l'ancien évier & pose";
                    // TSBSave writes the new poste; the dialog is then closed by AvecDialogue if
                    // it is still visible.
                    Cliquer(d, "TSBSave");
                });
                fiche.Close();
            });

            // Single holds because the devis had no poste before the dialog saved one.
            Poste poste = DevisGenerator.getDevis(devis.ToString()).getListPostes().Single();
            Assert.Equal("POSTE", poste.type_poste);
            Assert.Equal("Poste cuisine", poste.getLibelle());
            // Texte rendu sûr pour la requête : apostrophe typographique ; '&' reste
            Assert.Equal("Démontage de l’ancien évier & pose", poste.getDescriptionDevis());
        }

        [Fact]
        public void LaDescriptionDunPosteSeModifieDepuisLaFicheDevis()
        {
            long client;
            long devis = NouveauDevis(out client);
            // The poste already exists in the database with order 1, so the dialog opens in edit
            // mode for it.
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste A', 'Ancienne description', 1)", "@d", devis);

            Ecran(() =>
            {
                FrmFicheDevis fiche = new FrmFicheDevis(client.ToString(), devis.ToString());
                fiche.Show();
                // Single requires exactly one "MODIFIER DESCRIPTION" button, which matches the one
                // poste inserted above.
                myButton modifier = Champ<TableLayoutPanel>(fiche, "TLPDevisPostesOptions").Controls.OfType<myButton>()
                    .Single(b => b.Text == "MODIFIER DESCRIPTION");
                AvecDialogue<FrmAddPosteOptionInDevis>(() => modifier.PerformClick(), d =>
                {
                    // Le dialogue montre le poste tel qu'il est en base
                    Assert.Equal("Poste A", Champ<TextBox>(d, "TBLibelle").Text);
                    Assert.Equal("Ancienne description", Champ<TextBox>(d, "TBDescription").Text);
                    Champ<TextBox>(d, "TBDescription").Text = "Nouvelle description";
                    Champ<CheckBox>(d, "CKBShowDescriptionFacture").Checked = true;
                    Cliquer(d, "TSBSave");
                });
                fiche.Close();
            });

            Poste p = DevisGenerator.getDevis(devis.ToString()).getListPostes().Single();
            Assert.Equal("Nouvelle description", p.getDescriptionDevis());
            // The checkbox must be stored as 1 in DEVIS_POSTE, read back by a direct query.
            Assert.Equal(1, Convert.ToInt32(Base.Scalar("SELECT ShowDescriptionFacture FROM DEVIS_POSTE WHERE ID = @p", "@p", poste)));
        }

        [Fact]
        public void LaDescriptionDunPosteDeFactureSeModifieDepuisLaFicheFacture()
        {
            long client;
            long devis = NouveauDevis(out client);
            // 100 HTVA and 121 TVAC match one 21 % line worth 100.
            long facture = Base.Exec("INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC) " +
                "VALUES (@d, @c, @num, '2024-05-02', '2024-06-01', 1, 100, '', 100, 121)", "@d", devis, "@c", client, "@num", "F-" + marque);
            long poste = Base.Exec("INSERT INTO DEVIS_POSTE_FACTURE (IDFacture, Libelle, DescriptionFacture, PosteOptionOrdre) VALUES (@f, 'Poste A', '', 1)", "@f", facture);
            // The line is 2 × 50 = 100, taken at 100 % with 21 % TVA, so the facture has a poste
            // with content to show.
            Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT_FACTURE (IDFacture, IDPosteFacture, LibMat, Pourcent, Montant, Nombre, PrixVente, TVA, LibelleUnite, Marque, Description) " +
                "VALUES (@f, @p, 'Carrelage gris', 100, 100, 2, 50, 21, 'm²', '', '')", "@f", facture, "@p", poste);

            Ecran(() =>
            {
                FrmFicheFacture fiche = new FrmFicheFacture(client.ToString(), devis.ToString(), facture.ToString(), true);
                fiche.Show();
                myButton modifier = Champ<TableLayoutPanel>(fiche, "TLPFacturePostesOptions").Controls.OfType<myButton>()
                    .Single(b => b.Text == "MODIFIER DESCRIPTION");
                AvecDialogue<FrmAddPosteOptionInDevis>(() => modifier.PerformClick(), d =>
                {
                    // Le libellé vient du devis
                    Assert.True(Champ<TextBox>(d, "TBLibelle").ReadOnly);
                    Champ<TextBox>(d, "TBDescription").Text = "Travaux terminés le 30 avril";
                    Champ<CheckBox>(d, "CKBShowDescriptionFacture").Checked = true;
                    Cliquer(d, "TSBSave");
                });
                fiche.Close();
            });

            // Read back through FactureGenerator, so the check covers what a generated facture
            // shows, not just the table.
            Poste p = FactureGenerator.getFacture(facture.ToString()).getListPostes().Single();
            Assert.Equal("Travaux terminés le 30 avril", p.getDescriptionFacture());
            Assert.True(p.ShowDescriptionFacture);
        }

        [Fact]
        public void LOrdreChangeDepuisLaFicheDevisEstCeluiDuDevisGenere()
        {
            long client;
            long devis = NouveauDevis(out client);
            Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste A', '', 1)", "@d", devis);
            Base.Exec("INSERT INTO DEVIS_OPTION (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Option B', '', 2)", "@d", devis);
            // Orders 1, 2, 3 mix postes and an option, so the reordering crosses both kinds.
            Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste C', '', 3)", "@d", devis);

            Ecran(() =>
            {
                FrmFicheDevis fiche = new FrmFicheDevis(client.ToString(), devis.ToString());
                fiche.Show();
                AvecDialogue<FrmReOrderPostesOptions>(() => Cliquer(fiche, "TSBReOrder"), d =>
                {
                    ListBox liste = Champ<ListBox>(d, "LBPostesOptions");
                    Assert.Equal(new[] { "POSTE : Poste A", "OPTION : Option B", "POSTE : Poste C" }, liste.Items.Cast<string>());
                    // Poste C tout en haut, puis Poste A sous Option B
                    liste.SelectedIndex = 2;
                    // Starting from A, B, C with C selected: the first Up gives A, C, B and the
                    // second C, A, B; selecting A at index 1 and pressing Down gives C, B, A.
                    Cliquer(d, "BTUp");
                    Cliquer(d, "BTUp");
                    liste.SelectedIndex = 1;
                    Cliquer(d, "BTDown");
                    Cliquer(d, "TSBSave");
                });
                fiche.Close();
            });

            // The generated devis follows the saved order across postes and options alike.
            Assert.Equal(new[] { "POSTE:Poste C", "OPTION:Option B", "POSTE:Poste A" }, Libelles(devis));
        }

        [Fact]
        public void LAideDesTextesMontreChaqueBaliseQueLeProgrammeRemplace()
        {
            // Les balises que le programme remplace dans les textes, lues dans ses sources
            string src = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../src"));
            // Every src file is scanned for literal Replace("#TAG#" calls whose tag holds only
            // capitals, digits and underscores, giving the set of tags the program substitutes.
            HashSet<string> balises = new HashSet<string>(Directory.GetFiles(src, "*.cs", SearchOption.AllDirectories)
                .SelectMany(f => Regex.Matches(File.ReadAllText(f), "Replace\\(\"(#[A-Z0-9_]+#)\"").Cast<Match>().Select(m => m.Groups[1].Value)));
            // Guards against an empty scan, for example when the src path resolves to the wrong
            // folder, which would make the comparisons below pass trivially.
            Assert.Contains("#NUMERO_DEVIS#", balises);

            Ecran(() =>
            {
                FrmConfig config = new FrmConfig();
                config.Show();
                AvecDialogue<FrmPubliPostageHelper>(() => Cliquer(config, "TSBHelp"), aide =>
                {
                    // Column 1 of DGVBalises holds the tag text; ToString fails if a row has an
                    // empty cell there.
                    List<string> montrees = Champ<DataGridView>(aide, "DGVBalises").Rows.Cast<DataGridViewRow>()
                        .Select(r => r.Cells[1].Value.ToString()).ToList();
                    // Checked both ways, every replaced tag shown and every shown tag replaced, so
                    // the help and the code match as sets, duplicates aside.
                    Assert.Empty(balises.Except(montrees));
                    Assert.Empty(montrees.Except(balises));
                });
                config.Close();
            });
        }
    }
}
