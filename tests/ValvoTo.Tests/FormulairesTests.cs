/*
 * Opens a quote-line edit form on rows the test inserts itself, and fails if the form throws,
 * raises a thread exception, pops up any other window, or has a toolbar button or menu item with
 * no image. The test builds a chain of rows: client, site address, quote, section, material, then
 * a material line. It passes a list of named form factories to Verifier, which runs Ouvrir on each
 * and asserts once on all the messages collected. Ouvrir records the forms already open before it
 * creates its form, so its timer can tell new pop-ups apart from earlier windows and from the form
 * under test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ValvoTo.Tests
{
    public class FormulairesTests
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so Base.Connecter runs before every test's
        /// inserts.
        /// </summary>
        public FormulairesTests() { Base.Connecter(); }

        [Fact]
        public void LaModificationDUnePrestationDeDevisSOuvreAvecSesImages()
        {
            // Un client avec un chantier, un devis (un poste, une prestation matériau)
            string marque = Guid.NewGuid().ToString("N").Substring(0, 8);
            // Each later insert uses the value Base.Exec returns here as the foreign key of the
            // row it creates: the client, then the site, quote, section and material.
            string client = Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Formulaire" + marque).ToString();
            long chantier = Base.Exec("INSERT INTO ADRESSE_CHANTIER (IDClient, AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite) VALUES (@c, 'Rue du Chantier', '3', '4000', 'Liège')", "@c", client);
            string devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast, IDAddresseChantier) " +
                "VALUES (@c, @num, '2024-03-01', '2024-04-01', 21, '', 100, 121, '', '2024-03-01', @a)", "@c", client, "@num", "D-" + marque, "@a", chantier).ToString();
            string poste = Base.Exec("INSERT INTO DEVIS_POSTE (IDDevis, Libelle, DescriptionDevis, PosteOptionOrdre) VALUES (@d, 'Poste cuisine', '', 1)", "@d", devis).ToString();
            long mat = Base.Exec("INSERT INTO MATERIAUX (Libelle, IDTypeUnite, PrixVente, Marque, Description) VALUES ('Évier', 1, 100, '', '')");
            // The key of this material line is the first argument of the form's constructor below.
            string prest = Base.Exec("INSERT INTO DEVIS_POSTE_PREST_MAT (IDMateriaux, IDPoste, Nombre, PrixVente, TVA, PrestationOrdre) VALUES (@m, @p, 1, 100, 21, 1)", "@m", mat, "@p", poste).ToString();

            // Ouvert comme FrmFicheDevis l'ouvre (même constructeur et arguments) ; les autres formulaires sont
            // ouverts par les tests de leurs travaux
            var formulaires = new List<KeyValuePair<string, Func<Form>>>
            {
                Paire("FrmModifPrestationInDevis", () => new FrmModifPrestationInDevis(prest, "DEVIS_POSTE_PREST_MAT", "Matériaux", "Évier")),
            };

            // The list holds one form for now; Verifier reports every entry's failures together.
            Verifier(formulaires);
        }

        /// <summary>
        /// Failures are gathered rather than thrown, so a single assertion lists every form's
        /// problems, one per line; an empty list passes.
        /// </summary>
        private static void Verifier(List<KeyValuePair<string, Func<Form>>> formulaires)
        {
            List<string> erreurs = new List<string>();
            foreach (var f in formulaires)
                Ouvrir(f.Key, f.Value, erreurs);
            Assert.True(erreurs.Count == 0, string.Join("\n", erreurs));
        }

        /// <summary>
        /// The factory delays construction so Ouvrir can start its watchdog and catch constructor
        /// exceptions before the form exists.
        /// </summary>
        private static KeyValuePair<string, Func<Form>> Paire(string nom, Func<Form> creer)
        {
            return new KeyValuePair<string, Func<Form>>(nom, creer);
        }

        /** Ouvre le formulaire, le laisse se charger, vérifie ses images et le ferme ; toute boîte modale est une erreur */
        private static void Ouvrir(string nom, Func<Form> creer, List<string> erreurs)
        {
            // frm stays null until creer returns, so the timer treats every new window as foreign
            // meanwhile, and finally skips Close when construction failed.
            Form frm = null;
            // Snapshot of the forms open before the test, which the timer later excludes with
            // Except.
            List<Form> avant = Application.OpenForms.Cast<Form>().ToList();
            // A Windows Forms timer only ticks while messages are pumped, either by DoEvents or by
            // a modal box's own loop, so it can close a blocking box that would otherwise stall
            // the test.
            System.Windows.Forms.Timer gardien = new System.Windows.Forms.Timer { Interval = 300 };
            gardien.Tick += (s, e) =>
            {
                // ToList copies the set before the loop, because Close changes
                // Application.OpenForms.
                foreach (Form ouvert in Application.OpenForms.Cast<Form>().Except(avant).ToList())
                    if (ouvert != frm)
                    {
                        // The non-public msgbox_text field is read by reflection; when the type
                        // has no such field, ?. yields null and the message carries only the
                        // title.
                        erreurs.Add(nom + " : boîte « " + ouvert.Text + " » " + ouvert.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(ouvert));
                        ouvert.Close();
                    }
            };
            // Exceptions raised in event handlers while messages are pumped reach
            // Application.ThreadException and never the catch below, so they are recorded here.
            ThreadExceptionEventHandler surException = (s, e) => erreurs.Add(nom + " : " + e.Exception);
            Application.ThreadException += surException;
            gardien.Start();
            try
            {
                frm = creer();
                frm.Show();
                // Twenty rounds of DoEvents, each followed by a 10 ms sleep, let Load and other
                // queued messages run before the fields are inspected.
                for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(10); }
                foreach (FieldInfo champ in frm.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                {
                    ToolStripItem item = champ.GetValue(frm) as ToolStripItem;
                    // Only buttons and menu items must have an image; other item types and null
                    // fields fail the type test and are skipped.
                    if ((item is ToolStripButton || item is ToolStripMenuItem) && item.Image == null)
                        erreurs.Add(nom + " : pas d'image pour " + champ.Name);
                }
            }
            catch (Exception ex)
            {
                // Covers exceptions from the constructor, Show or the field scan.
                erreurs.Add(nom + " : " + ex);
            }
            finally
            {
                // The timer stops and the handler is detached before the form closes, so anything
                // raised while closing is not charged to this form.
                gardien.Stop();
                Application.ThreadException -= surException;
                if (frm != null) { frm.Close(); frm.Dispose(); }
            }
        }
    }
}
