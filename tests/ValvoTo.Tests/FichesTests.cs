/*
 * Runs the entry forms the way a user opens them from MainWindow or from a listing, then checks
 * the saved rows with SQL once the window is closed. Boites answers message boxes from a queue
 * using a form timer, and Ouvrir opens a modal form through a gesture, runs the steps, and makes
 * sure the form closes. Fields are reached through their column ID in the form's data table. The
 * full-program test starts with Demarrer("essai") and resets the setting to "demo" in finally, so
 * later tests are not affected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

using static ValvoTo.Tests.Ihm;

namespace ValvoTo.Tests
{
    /** Les fiches de saisie comme l'utilisateur les ouvre depuis MainWindow ou un listing :
     *  fournisseur (programme complet), client et chantier, matériaux, main d'œuvre et locations, unités */
    public class FichesTests
    {
        /// <summary>
        /// Connects before each fact, since xUnit creates a new instance for every test.
        /// </summary>
        public FichesTests() { Base.Connecter(); }

        // Une par test, dans les libellés et les noms saisis
        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /// <summary>
        /// Short names for the two answers given to message boxes.
        /// </summary>
        private const DialogResult OK = DialogResult.OK, Oui = DialogResult.Yes;

        /** Répond aux boîtes de message dans l'ordre donné. Sous Mono, une fenêtre fermée pendant
         *  qu'elle s'affiche peut rester ouverte : la réponse est alors redonnée au tic suivant. */
        private sealed class Boites : IDisposable
        {
            /// <summary>
            /// Answers are used in the order the boxes appear. Once the queue is empty, any further
            /// box is left alone.
            /// </summary>
            private readonly Queue<DialogResult> reponses;
            /// <summary>
            /// A Windows Forms timer ticks through the message loop, which a modal dialog keeps
            /// running, so it can act while a box is on screen.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 200 };
            /// <summary>
            /// The box being answered, and the answer for it. Both are kept so the same answer can
            /// be set again at every tick while the box stays visible.
            /// </summary>
            private Form boite;
            private DialogResult reponse;

            internal Boites(params DialogResult[] r)
            {
                reponses = new Queue<DialogResult>(r);
                // A new box is only taken once the current one is gone. It must be the last
                // visible open form whose type name contains "MessageBox", and it must differ from
                // the previous box, so one box never uses up two answers.
                timer.Tick += delegate
                {
                    if (boite == null || !boite.Visible)
                    {
                        Form suivante = Application.OpenForms.Cast<Form>()
                            .LastOrDefault(f => f.Visible && f != boite && f.GetType().FullName.Contains("MessageBox"));
                        if (suivante == null || reponses.Count == 0) return;
                        boite = suivante;
                        reponse = reponses.Dequeue();
                    }
                    // Runs at every tick while the box is visible, which repeats a close that did
                    // not take effect.
                    boite.DialogResult = reponse;
                };
                // Starts at construction, so the object must be created before the action that
                // shows the first box.
                timer.Start();
            }

            /// <summary>
            /// Disposal only stops the timer. Answers left in the queue are dropped without an
            /// error.
            /// </summary>
            public void Dispose()
            {
                // Pas d'assertion ici : elle cacherait l'erreur d'une étape ; les tests vérifient ce qui est enregistré
                timer.Dispose();
            }
        }

        /** Ouvre une fenêtre modale par le geste donné, y agit, puis la ferme si elle l'est encore
         *  (en reprenant une fermeture perdue, comme pour les boîtes) */
        private static void Ouvrir<T>(Action geste, Action<T> dans) where T : Form
        {
            // The steps run when a form of type T opens. The geste inside the using block is what
            // opens it.
            using (new Utilisateur().Dans<T>(f =>
            {
                dans(f);
                // If Close does not take effect, this timer tries again every 200 ms until the
                // form is hidden or disposed, then disposes itself.
                Timer relance = new Timer { Interval = 200 };
                relance.Tick += delegate { if (f.Visible && !f.IsDisposed) f.Close(); else relance.Dispose(); };
                relance.Start();
                // The first close attempt happens right away. Steps that have already closed the
                // form skip it.
                if (f.Visible) f.Close();
            }))
                geste();
        }

        /// <summary>
        /// Most forms keep their fields in "TLPData". The unit forms pass "TLPUnites" instead.
        /// </summary>
        private static Control.ControlCollection Donnees(Form fiche, string table = "TLPData")
        {
            return Controle<TableLayoutPanel>(fiche, table).Controls;
        }

        /** La case de la colonne n° colonne de la table (les fiches en créent une par colonne, dans l'ordre) */
        private static myTextBox Case(Form fiche, int colonne)
        {
            // Single fails if no field, or more than one, has this column ID.
            return Donnees(fiche).OfType<myTextBox>().Single(t => t.ID == colonne);
        }

        private static void Choisir(Form fiche, int colonne, string texte)
        {
            myComboBox liste = Donnees(fiche).OfType<myComboBox>().Single(c => c.ID == colonne);
            // FindStringExact returns -1 when no item matches the text exactly. The assertion then
            // fails, instead of the form being saved with nothing selected.
            liste.SelectedIndex = liste.FindStringExact(texte);
            Assert.NotEqual(-1, liste.SelectedIndex);
        }

        /** Un choix d'un menu déroulant de la barre */
        private static ToolStripItem Menu(ToolStrip barre, string nom)
        {
            // Searches the items of every drop-down button on the toolbar. The name must match
            // exactly one item.
            return barre.Items.OfType<ToolStripDropDownItem>().SelectMany(d => d.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == nom);
        }

        private static void Ajouter(Form unites, string libelle)
        {
            // The empty box for a new unit has ID -1. Existing units have their own ID.
            Donnees(unites, "TLPUnites").OfType<myTextBox>().Single(t => t.ID == -1).Text = libelle;
            Donnees(unites, "TLPUnites").OfType<myButton>().Single(b => b.Text == "Ajouter").PerformClick();
        }

        private static void Supprimer(Form unites, long id)
        {
            // Each unit row has its own "Supprimer" button, found by the unit ID together with its
            // text.
            Donnees(unites, "TLPUnites").OfType<myButton>().Single(b => b.ID == id && b.Text == "Supprimer").PerformClick();
        }

        /// <summary>
        /// Runs a scalar query and returns its result as a string for comparison.
        /// </summary>
        private static string Ligne(string sql, params object[] paires)
        {
            return Convert.ToString(Base.Scalar(sql, paires));
        }

        [Fact]
        public void LeProgrammeCompletEnregistreUnNouveauFournisseur()
        {
            // Starts MainWindow with "essai" rather than the default demo start.
            MainWindow fenetre = Demarrer("essai");
            try
            {
                // Programme complet : ni commande ni contact de la démo (et pas d'accueil, que Connexion n'attend pas)
                Assert.False(Controle<Button>(fenetre, "BTOrder").Visible);
                // Both demo-only buttons must be hidden in the full program.
                Assert.False(Controle<Button>(fenetre, "BTMailContact").Visible);

                // FOURNISSEUR : 3 Nom, 5 NomSociete, 13 AdrFactLoc, 17 TauxTVADefaut
                using (new Boites(OK))
                    Ouvrir<FrmFicheFournisseur>(() => Controle<Button>(fenetre, "BTNewFourn").PerformClick(), f =>
                    {
                        // Fields by column: 3 Nom, 5 NomSociete, 13 AdrFactLoc, 17 TauxTVADefaut.
                        // The single OK answers the message shown on save.
                        Case(f, 3).Text = "Four" + marque + "nier";
                        Case(f, 5).Text = "Matériaux SA";
                        Case(f, 13).Text = "Namur";
                        Case(f, 17).Text = "21";
                        Outil(f, "TSBSave");
                    });
            }
            finally
            {
                fenetre.Close();
                // Runs even when a step fails, so the "essai" start does not carry into later
                // tests.
                settingMgr.setHttpPath("demo");
            }

            // Active is not typed in the form, yet the saved row must have it set to 1.
            Assert.Equal("Matériaux SA|Namur|21|1", Ligne("SELECT CONCAT_WS('|', NomSociete, AdrFactLoc, TauxTVADefaut, Active) FROM FOURNISSEUR WHERE Nom = @n", "@n", "Four" + marque + "nier"));
        }

        [Fact]
        public void EnDemoLesFournisseursNeSontPasDisponibles()
        {
            // Starts in demo mode, the default.
            MainWindow fenetre = Demarrer();
            try
            {
                // « Pas disponible » à chaque bouton, sans fiche ni listing : une fenêtre ouverte à tort
                // resterait ouverte jusqu'à la limite de l'Utilisateur, qui la ferme et échoue
                using (new Utilisateur())
                using (new Boites(OK, OK))
                {
                    // Each button shows one box, answered by one of the two OK answers.
                    Controle<Button>(fenetre, "BTNewFourn").PerformClick();
                    Controle<Button>(fenetre, "BTListingFourn").PerformClick();
                }
                // No supplier form or listing may remain open after the two clicks.
                Assert.Empty(Application.OpenForms.OfType<FrmFicheFournisseur>());
                Assert.Empty(Application.OpenForms.OfType<FrmListingFournisseurs>());
            }
            finally
            {
                fenetre.Close();
            }
        }

        [Fact]
        public void UnNouveauClientEtSonChantierDeFacturation()
        {
            // The client form is closed through "TSBClose", which saves without a message, so no
            // Boites is needed.
            MainWindow fenetre = Demarrer();
            try
            {
                // CLIENT : 2 Titre, 3 Nom, 4 Prenom, 9 Email, 10 AdrFactRue, 11 AdrFactNo, 12 AdrFactCP, 13 AdrFactLoc ;
                // « Enregistrer et Fermer » n'affiche pas de message
                Ouvrir<FrmFicheClient>(() => Controle<Button>(fenetre, "BTNewCli").PerformClick(), f =>
                {
                    Case(f, 2).Text = "Mme";
                    Case(f, 3).Text = "Dur" + marque + "ant";
                    Case(f, 4).Text = "Anne";
                    Case(f, 9).Text = "anne." + marque + "@demo.example";
                    Case(f, 10).Text = "Rue Neuve";
                    Case(f, 11).Text = "12";
                    Case(f, 12).Text = "5000";
                    Case(f, 13).Text = "Namur";
                    // Closing the form also saves it. Without that, the checks below would find no
                    // row.
                    Outil(f, "TSBClose");
                });
            }
            finally
            {
                fenetre.Close();
            }

            // The client is found by its unique name, and its ID is then used to reach the
            // chantier.
            string client = Ligne("SELECT ID FROM CLIENT WHERE Nom = @n", "@n", "Dur" + marque + "ant");
            // Active is set to 1 on save, although the form never shows it.
            Assert.Equal("Mme|Anne|anne." + marque + "@demo.example|Rue Neuve|12|5000|Namur|1",
                Ligne("SELECT CONCAT_WS('|', Titre, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, Active) FROM CLIENT WHERE ID = @c", "@c", client));
            // L'adresse de facturation devient le premier chantier du client
            Assert.Equal("Rue Neuve|12|5000|Namur|1", Ligne("SELECT CONCAT_WS('|', AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, Active) FROM ADRESSE_CHANTIER WHERE IDClient = @c", "@c", client));
        }

        [Fact]
        public void UnClientModifieDepuisLeListingEtUnChantierAjouteDeSaFiche()
        {
            // The client is seeded directly. Its street is checked later to show that editing did
            // not overwrite untouched fields.
            long client = Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Ver" + marque + "hagen");

            MainWindow fenetre = Demarrer();
            try
            {
                // The one OK answers the message shown when adding a chantier first saves the
                // client form.
                using (new Boites(OK))
                    Ouvrir<FrmListingClient>(() => Controle<Button>(fenetre, "BTListingClient").PerformClick(), l =>
                    {
                        Chercher(l, marque);
                        // The client form is opened from cell (1, 0) while the listing's steps are
                        // still running, so the dialogs nest three deep.
                        Ouvrir<FrmFicheClient>(() => CliquerCellule(Controle<DataGridView>(l, "DGVListObj"), 1, 0), c =>
                        {
                            // 8 GSM, 13 AdrFactLoc ; « Ajouter un chantier » enregistre d'abord la fiche
                            Case(c, 8).Text = "0470123456";
                            // AdrFactLoc is changed. The chantier typed below uses the same town.
                            Case(c, 13).Text = "Huy";
                            // The chantier form opens from the client form, after the client has
                            // been saved.
                            Ouvrir<FrmFicheAdresseChantier>(() => Controle<Button>(c, "BTAddAdrChantier").PerformClick(), a =>
                            {
                                // ADRESSE_CHANTIER : 2 rue, 3 numéro, 4 CP, 5 localité, 7 attestation 6 % (NON, OUI)
                                Case(a, 2).Text = "Rue du Chantier";
                                Case(a, 3).Text = "5";
                                Case(a, 4).Text = "4500";
                                Case(a, 5).Text = "Huy";
                                // The attestation list is a combo box rather than a text field.
                                // Index 1 is the second entry.
                                Donnees(a).OfType<myComboBox>().Single(b => b.ID == 7).SelectedIndex = 1;
                                Outil(a, "TSBClose");
                            });
                        });
                    });
            }
            finally
            {
                fenetre.Close();
            }

            // The phone number and town changed while AdrFactRue kept its seeded value.
            Assert.Equal("0470123456|Huy|Rue des Tests", Ligne("SELECT CONCAT_WS('|', GSM, AdrFactLoc, AdrFactRue) FROM CLIENT WHERE ID = @c", "@c", client));
            // Attest6pcRecue is 1 from the second list entry, and Active is 1 on save.
            Assert.Equal("Rue du Chantier|5|4500|Huy|1|1", Ligne("SELECT CONCAT_WS('|', AdrChantRue, AdrChantNo, AdrChantCP, AdrChantLocalite, Active, Attest6pcRecue) FROM ADRESSE_CHANTIER WHERE IDClient = @c", "@c", client));
        }
    
        [Fact]
        public void UnMateriauUneMainDOeuvreEtUneLocationSaisisApparaissentAuListing()
        {
            // The unit labels carry the mark, so Choisir can select them by exact text.
            long uniteMat = Base.Exec("INSERT INTO TYPE_UNITE_MATERIAUX (Libelle) VALUES (@l)", "@l", "m2 " + marque);
            long uniteMO = Base.Exec("INSERT INTO TYPE_UNITE_MAINOEUVRE (Libelle) VALUES (@l)", "@l", "h " + marque);
            List<string> materiaux = null, mainOeuvre = null, locations = null;

            MainWindow fenetre = Demarrer();
            try
            {
                // Four OK answers, for the messages shown while entering the material, the labour
                // and the rental.
                using (new Boites(OK, OK, OK, OK))
                    Ouvrir<FrmListingPrestations>(() => Controle<Button>(fenetre, "BTMatMo").PerformClick(), l =>
                    {
                        // MATERIAUX : 2 Libelle, 3 type (Fini, Composé), 4 unité, 5 prix d'achat, 6 marge
                        Ouvrir<FrmFicheMateriaux>(() => Outil(l, "BTAddMat"), m =>
                        {
                            // Fields: label, type "Fini", the test's unit, then purchase price 100
                            // and margin 20, the first and second numeric boxes. The sale price
                            // checked below is 100 × 1,20 = 120.00.
                            Case(m, 2).Text = "Dalle " + marque + " béton";
                            Choisir(m, 3, "Fini");
                            Choisir(m, 4, "m2 " + marque);
                            Donnees(m).OfType<myNumUpDown>().ElementAt(0).Value = 100;
                            Donnees(m).OfType<myNumUpDown>().ElementAt(1).Value = 20;
                            Outil(m, "TSBClose");
                        });
                        // MAINOEUVRE : 2 Libelle, 3 unité, 4 prix unitaire
                        Ouvrir<FrmFicheMO>(() => Outil(l, "BTAddMO"), o =>
                        {
                            Case(o, 2).Text = "Pose " + marque + " carrelage";
                            // Sans unité choisie : un message, et la fiche reste ouverte
                            Outil(o, "TSBClose");
                            // The form must still be open after the refused close. Otherwise
                            // Choisir below would act on a closed form.
                            Assert.True(o.Visible);
                            Choisir(o, 3, "h " + marque);
                            // The labour form has only one numeric box, so Single finds the unit
                            // price.
                            Donnees(o).OfType<NumericUpDown>().Single().Value = 45.5m;
                            Outil(o, "TSBClose");
                        });
                        Ouvrir<FrmFicheLocation>(() => Outil(l, "TSBAddLoc"), o =>
                        {
                            Case(o, 2).Text = "Échafaudage " + marque + " mobile";
                            // The first numeric box of the rental form holds the purchase price of
                            // 30.
                            Donnees(o).OfType<myNumUpDown>().ElementAt(0).Value = 30;
                            Outil(o, "TSBClose");
                        });

                        ToolStrip outils = Controle<ToolStrip>(l, "toolStrip1");
                        DataGridView grille = Controle<DataGridView>(l, "DGVListObj");
                        // The search text goes into the toolbar item, and each grid read that
                        // follows is filtered by it.
                        outils.Items["TSBSearch"].Text = marque;
                        materiaux = Lignes(grille);
                        // The drop-down menu switches the listing to labour and then to rentals.
                        // The filter stays the same for both reads.
                        Menu(outils, "mainDoeuvreToolStripMenuItem").PerformClick();
                        mainOeuvre = Lignes(grille);
                        Menu(outils, "locationsToolStripMenuItem").PerformClick();
                        locations = Lignes(grille);
                        // The search is cleared before leaving the listing.
                        outils.Items["TSBSearch"].Text = "";
                    });
            }
            finally
            {
                fenetre.Close();
            }

            // The material row has type 2, the test's unit, purchase price 100.00, margin 20.00
            // and sale price 120.00, with a reference starting "MF".
            Assert.Equal("2|" + uniteMat + "|100.00|20.00|120.00", Ligne("SELECT CONCAT_WS('|', IDTypeMateriaux, IDTypeUnite, PrixAchat, PCMarge, PrixVente) FROM MATERIAUX WHERE Libelle = @l AND Reference LIKE 'MF%'", "@l", "Dalle " + marque + " béton"));
            // The labour row has a reference starting "MO", the test's unit and 45.50.
            Assert.Equal(uniteMO + "|45.50", Ligne("SELECT CONCAT_WS('|', IDTypeUnite, PrixUnitaire) FROM MAINOEUVRE WHERE Libelle = @l AND Reference LIKE 'MO%'", "@l", "Pose " + marque + " carrelage"));
            // The rental is saved as a material with "Location-" in front of its label, type 4, a
            // purchase price of 30.00 and a reference starting "ML".
            Assert.Equal("4|30.00", Ligne("SELECT CONCAT_WS('|', IDTypeMateriaux, PrixAchat) FROM MATERIAUX WHERE Libelle = @l AND Reference LIKE 'ML%'", "@l", "Location-Échafaudage " + marque + " mobile"));
            // Assert.Single requires each filtered grid to hold exactly one row, the one entered
            // in this test.
            Assert.Contains("Dalle " + marque + " béton", Assert.Single(materiaux));
            Assert.Contains("Pose " + marque + " carrelage", Assert.Single(mainOeuvre));
            Assert.Contains("Location-Échafaudage " + marque + " mobile", Assert.Single(locations));
        }

        [Fact]
        public void UnComposantAjouteAUnNouveauMateriauCompose()
        {
            // The sand is the only material carrying this test's mark, so the component search
            // returns it alone, in row 0.
            long sable = Base.Exec("INSERT INTO MATERIAUX (Libelle, IDTypeMateriaux, IDTypeUnite, PrixAchat) VALUES (@l, 1, 1, 8)", "@l", "Sable " + marque + " fin");

            MainWindow fenetre = Demarrer();
            try
            {
                // « Ajouter un sous-composant » enregistre le nouveau matériau (message), puis « Sélectionner » demande confirmation
                using (new Boites(OK, Oui, OK))
                    Ouvrir<FrmListingPrestations>(() => Controle<Button>(fenetre, "BTMatMo").PerformClick(), l =>
                        Ouvrir<FrmFicheMateriaux>(() => Outil(l, "BTAddMat"), m =>
                        {
                            // Choosing "Composé" enables adding components to the material.
                            Case(m, 2).Text = "Mortier " + marque + " maison";
                            Choisir(m, 3, "Composé");
                            // The component form opens from a button on the material form, so the
                            // new material is saved before the form appears.
                            Ouvrir<FrmFicheAddComponent>(() => Controle<Button>(m, "BTAddBaseComponent").PerformClick(), c =>
                            {
                                Controle<TextBox>(c, "TBSearch").Text = marque;
                                // The percentage is set before clicking, and "btn" in row 0 adds
                                // the sand at 25 %.
                                Controle<myNumUpDown>(c, "NumPercentage").Value = 25;
                                DataGridView grille = Controle<DataGridView>(c, "DGVListObjComponents");
                                CliquerCellule(grille, grille.Columns["btn"].Index, 0);
                            });
                            // Back on the material form, its component grid must already list the
                            // sand.
                            Assert.Contains("Sable " + marque + " fin", string.Join("\n", Lignes(Controle<DataGridView>(m, "DGVListObjComponents"))));
                            // Une saisie pas encore enregistrée reste quand la fiche, déjà active, le redevient
                            MethodInfo activer = typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance);
                            // OnActivated is protected, so it is called through reflection, once
                            // before and once after a change that has not been saved.
                            activer.Invoke(m, new object[] { EventArgs.Empty });
                            Case(m, 2).Text = "Mortier " + marque + " modifié";
                            activer.Invoke(m, new object[] { EventArgs.Empty });
                            // The typed label must survive the second activation and not be
                            // reloaded from the database.
                            Assert.Equal("Mortier " + marque + " modifié", Case(m, 2).Text);
                        }));
            }
            finally
            {
                fenetre.Close();
            }

            // The saved composite material has a reference starting "MC", type 3 and its original
            // label. The later edit, made after saving, is not checked here.
            string mortier = Ligne("SELECT ID FROM MATERIAUX WHERE Libelle = @l AND Reference LIKE 'MC%' AND IDTypeMateriaux = 3", "@l", "Mortier " + marque + " maison");
            // The link row has the composite as parent and the sand as child, with 25.00.
            Assert.Equal(mortier + "|25.00", Ligne("SELECT CONCAT_WS('|', IDMatParent, Pourcentage) FROM MATERIAUX_COMPOSANT WHERE IDMatFils = @s", "@s", sable));
        }

        [Fact]
        public void LesUnitesSAjoutentEtUneUniteEmployeeResteALaSuppression()
        {
            // The "sac" unit is used by a material, which is what makes its deletion refused.
            long sac = Base.Exec("INSERT INTO TYPE_UNITE_MATERIAUX (Libelle) VALUES (@l)", "@l", "sac " + marque);
            // The material exists only to use the unit.
            Base.Exec("INSERT INTO MATERIAUX (Libelle, IDTypeMateriaux, IDTypeUnite) VALUES (@l, 2, @u)", "@l", "Ciment " + marque, "@u", sac);

            MainWindow fenetre = Demarrer();
            try
            {
                // Chaque « Supprimer » demande confirmation ; l'unité employée par un matériau est refusée (message)
                using (new Boites(Oui, OK, Oui))
                {
                    // The "BTUnitesMO" button also opens a FrmUnitesMat, showing the labour units
                    // instead.
                    Ouvrir<FrmUnitesMat>(() => Controle<Button>(fenetre, "BTUnitesMat").PerformClick(), u =>
                    {
                        Ajouter(u, "palette " + marque);
                        // Deleting "sac": Oui confirms, then the refusal message takes the OK.
                        Supprimer(u, sac);
                    });
                    Ouvrir<FrmUnitesMat>(() => Controle<Button>(fenetre, "BTUnitesMO").PerformClick(), u =>
                    {
                        Ajouter(u, "jour " + marque);
                        // The labour unit just added is deleted by its ID. Its confirmation uses
                        // the last Oui.
                        Supprimer(u, Convert.ToInt32(Ligne("SELECT ID FROM TYPE_UNITE_MAINOEUVRE WHERE Libelle = @l", "@l", "jour " + marque)));
                    });
                }
            }
            finally
            {
                fenetre.Close();
            }

            // Both material units remain, the added one and the refused deletion, sorted by label.
            Assert.Equal("palette " + marque + "|sac " + marque, Ligne("SELECT GROUP_CONCAT(Libelle ORDER BY Libelle SEPARATOR '|') FROM TYPE_UNITE_MATERIAUX WHERE Libelle LIKE @m", "@m", "%" + marque));
            // The labour unit was added and then deleted, so no row carrying the mark is left.
            Assert.Equal(0L, Convert.ToInt64(Base.Scalar("SELECT COUNT(*) FROM TYPE_UNITE_MAINOEUVRE WHERE Libelle LIKE @m", "@m", "%" + marque)));
        }
    }
}
