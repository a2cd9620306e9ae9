using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValvoTo.Tests
{
    /** Le démarrage (MainWindow et son login, comme Program le lance) et les fenêtres qu'il ouvre :
     *  listing des clients, listing des fournisseurs, envoi des rappels de factures */
    public class DemarrageTests
    {
        public DemarrageTests() { Base.Connecter(); }

        // Une par test ; le X garde ces numéros hors des séries D-/F-<année> que RefMgr numérote
        private readonly string marque = "X" + Guid.NewGuid().ToString("N").Substring(0, 7);

        /** Joue l'utilisateur : chaque étape attend que sa fenêtre soit ouverte, puis agit sur elle
         *  (après le tic : une étape peut ouvrir une fenêtre modale, que la suivante attend) */
        private sealed class Utilisateur : IDisposable
        {
            private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> etapes = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
            private readonly Timer timer = new Timer { Interval = 100 };
            private readonly DateTime limite = DateTime.Now.AddMinutes(2);
            private Exception erreur;

            public Utilisateur()
            {
                timer.Tick += Tic;
                timer.Start();
            }

            public Utilisateur Dans<T>(Action<T> action) where T : Form
            {
                etapes.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f is T, f => action((T)f)));
                return this;
            }

            /** Répond OK à la boîte de message suivante */
            public Utilisateur MessageOK()
            {
                etapes.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().FullName.Contains("MessageBox"), f => f.Close()));
                return this;
            }

            private void Tic(object sender, EventArgs e)
            {
                Form[] ouvertes = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
                if (DateTime.Now > limite)
                {
                    erreur = erreur ?? new TimeoutException(etapes.Count + " étape(s) non jouée(s)");
                    if (ouvertes.Length > 0) ouvertes.Last().Close();
                    return;
                }
                if (etapes.Count == 0) return;
                Form fenetre = ouvertes.LastOrDefault(etapes.Peek().Item1);
                if (fenetre == null) return;
                Action<Form> action = etapes.Dequeue().Item2;
                fenetre.BeginInvoke((MethodInvoker)delegate
                {
                    try { action(fenetre); }
                    catch (Exception ex) { erreur = erreur ?? ex; fenetre.Close(); }
                });
            }

            public void Dispose()
            {
                timer.Dispose();
                if (erreur != null) throw new Exception("Étape en échec", erreur);
                Assert.Empty(etapes);
            }
        }

        private static T Controle<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true).Single();
        }

        /** Le login comme l'utilisateur : l'identifiant "demo" puis Connexion, puis l'accueil de la démo fermé */
        private static Utilisateur Connexion()
        {
            return new Utilisateur()
                .Dans<FrmLogin>(f =>
                {
                    Controle<myTextBox>(f, "TBIdentifiant").Text = "demo";
                    Controle<myButton>(f, "BTConnexion").PerformClick();
                })
                .Dans<FrmWelcomeDemo>(f => Controle<myButton>(f, "BTClose").PerformClick());
        }

        /** Comme Program : MainWindow, puis la fenêtre montrée */
        private static MainWindow Demarrer()
        {
            MainWindow fenetre;
            using (Connexion())
                fenetre = new MainWindow();
            fenetre.Show();
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return fenetre;
        }

        private static void CliquerCellule(DataGridView grille, int colonne, int ligne)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grille, new object[] { new DataGridViewCellEventArgs(colonne, ligne) });
        }

        private static List<string> Lignes(DataGridView grille)
        {
            return grille.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        /** Cherche un morceau du milieu dans la première case de recherche d'un listing */
        private static void Chercher(Form listing, string morceau)
        {
            Controle<TableLayoutPanel>(listing, "TLPData").Controls.OfType<myTextBox>().First().Text = morceau;
            Controle<ToolStrip>(listing, "toolStrip2").Items["TSBSearch"].PerformClick();
        }

        private long NouveauClient(string email)
        {
            return Base.Exec("INSERT INTO CLIENT (Titre, Nom, Prenom, Email, AdrFactRue, AdrFactNo, AdrFactCP, AdrFactLoc, TVA) VALUES ('M.', @n, 'Jean', @e, 'Rue des Tests', '7', '4000', 'Liège', '')",
                "@n", "Ver" + marque + "hagen", "@e", email);
        }

        /** Une facture de 266,20 € TVAC échue hier, non payée, sur un devis */
        private long FactureEchue(long client)
        {
            long devis = Base.Exec("INSERT INTO DEVIS (IDClient, NumeroDevis, DateDebutValidite, DateFinValidite, RegimeTVA, TexteLibre, MontantHTVA, MontantTVAC, ReferenceClient, DateForReducFast) " +
                "VALUES (@c, @num, '2024-03-01', '2024-04-01', 21, '', 220, 266.20, '', '2024-03-01')", "@c", client, "@num", "D-" + marque);
            return Base.Exec("INSERT INTO FACTURE (IDDevis, IDClient, NumeroFacture, DateFacturation, DateEcheance, TypeFacture, PCsurTotal, TexteLibre, MontantHTVA, MontantTVAC) " +
                "VALUES (@d, @c, @num, '2024-05-02', @e, 3, 100, '', 220, 266.20)",
                "@d", devis, "@c", client, "@num", "F-" + marque, "@e", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd"));
        }

        [Fact]
        public void LeDemarrageParLeLoginMontreLesNotificationsDeLaBase()
        {
            long facture = FactureEchue(NouveauClient(""));
            // Premier démarrage du jour : les notifications du jour sont à générer
            Base.Exec("DELETE FROM NOTIF WHERE TypeNotif = 4 AND DateNotif = @j", "@j", DateTime.Today.ToString("yyyy-MM-dd"));

            MainWindow fenetre = Demarrer();
            try
            {
                Assert.True(fenetre.Visible);
                List<string> notifications = Lignes(Controle<DataGridView>(fenetre, "DGVNotifications"));
                Assert.Contains(notifications, l => l.Contains("FACTURE: Ver" + marque + "hagen F-" + marque + " 02/05/2024 266.2€"));
                Assert.Equal(1L, Convert.ToInt64(Base.Scalar("SELECT COUNT(*) FROM NOTIF WHERE TypeNotif = 2 AND IDDevisToRappel = @f AND Active = 1", "@f", facture)));
            }
            finally
            {
                fenetre.Close();
            }
        }

        [Fact]
        public void FermeSansIdentifiantLeLoginLaisseLeCheminVide()
        {
            string chemin = settingMgr.httpPath;
            settingMgr.httpPath = "";
            try
            {
                bool resteOuvert = false;
                using (new Utilisateur().Dans<FrmLogin>(f =>
                {
                    Controle<myButton>(f, "BTConnexion").PerformClick();
                    resteOuvert = f.Visible;
                    f.Close();
                }))
                    new FrmLogin().ShowDialog();

                Assert.True(resteOuvert);
                Assert.False(settingMgr.isSetHttpPath());
            }
            finally
            {
                settingMgr.httpPath = chemin;
            }
        }

        [Fact]
        public void UnClientTrouveParUnMorceauDeSonNomPuisOuvert()
        {
            long client = NouveauClient("");
            List<string> trouves = null;
            List<string> fiche = null;

            MainWindow fenetre = Demarrer();
            try
            {
                using (new Utilisateur()
                    .Dans<FrmListingClient>(f =>
                    {
                        Chercher(f, marque);
                        DataGridView grille = Controle<DataGridView>(f, "DGVListObj");
                        trouves = Lignes(grille);
                        CliquerCellule(grille, 1, 0);
                    })
                    .Dans<FrmFicheClient>(f =>
                    {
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

            Assert.Equal(client.ToString(), trouves.Single().Split('|')[0].Trim());
            Assert.Contains("Ver" + marque + "hagen", fiche);
            Assert.Contains("Liège", fiche);
        }

        [Fact]
        public void UnFournisseurActifListeEtTrouve()
        {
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
                f.Close();
            }))
                new FrmListingFournisseurs().ShowDialog();

            Assert.Contains(listes, l => l.Contains("Four" + marque + "nier"));
            Assert.DoesNotContain(listes, l => l.Contains("Anc" + marque + "ien"));
            Assert.Contains("Matériaux SA", trouves.Single());
        }

        [Fact]
        public void LeRappelDeFactureEstEnvoyeEtSaDateNotee()
        {
            string email = "rappel." + marque + "@demo.example";
            long facture = FactureEchue(NouveauClient(email));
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

            Assert.Equal<object>(DateTime.Today, Base.Scalar("SELECT DateRappelMail FROM FACTURE WHERE ID = @f", "@f", facture));
            Assert.Equal(0, Convert.ToInt32(Base.Scalar("SELECT Active FROM NOTIF WHERE ID = @n", "@n", notif)));
            string eml = Directory.GetFiles(Environment.GetEnvironmentVariable("VALVOTO_MAIL_DIR") ?? "/tmp/valvoto/mail", "*.eml")
                .Select(File.ReadAllText).Single(t => t.Contains(email));
            Assert.Contains("Rappel de paiement", eml);
            Assert.Contains(".pdf", eml);
        }
    }
}
