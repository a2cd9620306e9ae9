// Aide commune des tests par l'écran : un utilisateur qui agit sur les fenêtres du programme
// à mesure qu'elles s'ouvrent, et les gestes courants (démarrer, chercher, cliquer une case).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ValvoTo.Tests
{
    /** Joue l'utilisateur : chaque étape attend que sa fenêtre soit ouverte, puis agit sur elle
     *  (après le tic : une étape peut ouvrir une fenêtre modale, que la suivante attend) */
internal sealed class Utilisateur : IDisposable
    {
        private readonly Queue<Tuple<Func<Form, bool>, Action<Form>>> etapes = new Queue<Tuple<Func<Form, bool>, Action<Form>>>();
        private readonly Timer timer = new Timer { Interval = 100 };
        private readonly DateTime limite = DateTime.Now.AddMinutes(2);
        private Exception erreur;
        private readonly List<Form> repondues = new List<Form>();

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

        /** Répond OK à la boîte de message suivante (et la referme tant qu'elle reste à l'écran : sous Mono,
         *  une fermeture demandée pendant que la boîte s'affiche peut se perdre) */
        public Utilisateur MessageOK()
        {
            etapes.Enqueue(Tuple.Create<Func<Form, bool>, Action<Form>>(f => f.GetType().FullName.Contains("MessageBox"), f => { repondues.Add(f); f.Close(); }));
            return this;
        }

        private void Tic(object sender, EventArgs e)
        {
            Form[] ouvertes = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray();
            foreach (Form boite in ouvertes.Where(repondues.Contains))
                boite.BeginInvoke((MethodInvoker)boite.Close);
            if (DateTime.Now > limite)
            {
                erreur = erreur ?? new TimeoutException(etapes.Count + " étape(s) non jouée(s), à l'écran : "
                        + string.Join(", ", ouvertes.Select(f => f.GetType().Name + " « " + f.Text + " »")));
                if (ouvertes.Length > 0) ouvertes.Last().Close();
                return;
            }
            if (etapes.Count == 0) return;
            // Seulement la fenêtre du dessus (la dernière ouverte) : pas celle qu'un dialogue modal recouvre encore
            Form fenetre = ouvertes.LastOrDefault();
            if (fenetre == null || !fenetre.Enabled || !etapes.Peek().Item1(fenetre)) return;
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

    /** Répond OK à chaque boîte de message, en la refermant tant qu'elle reste à l'écran
     *  (sous Mono, une fermeture qui arrive à l'ouverture de la boîte peut être perdue) */
    internal sealed class Messages : IDisposable
    {
        private readonly Timer timer = new Timer { Interval = 100 };

        public Messages()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    f.Close();
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    internal static class Ihm
    {
        /** Un champ (contrôle, bouton...) d'une fenêtre, par son nom */
        internal static T Champ<T>(object o, string nom)
        {
            return (T)o.GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /** Clique le bouton (ou le bouton de barre d'outils) que la fenêtre garde sous ce nom */
        internal static void Cliquer(object fenetre, string bouton)
        {
            object b = Champ<object>(fenetre, bouton);
            if (b is ToolStripItem) ((ToolStripItem)b).PerformClick();
            else ((Button)b).PerformClick();
        }

        internal static T Controle<T>(Control parent, string nom) where T : Control
        {
            return (T)parent.Controls.Find(nom, true).Single();
        }

        /** Le login comme l'utilisateur : l'identifiant puis Connexion, puis, en démo, l'accueil fermé */
        internal static Utilisateur Connexion(string identifiant)
        {
            Utilisateur u = new Utilisateur()
                .Dans<FrmLogin>(f =>
                {
                    Controle<myTextBox>(f, "TBIdentifiant").Text = identifiant;
                    Controle<myButton>(f, "BTConnexion").PerformClick();
                });
            return identifiant == "demo" ? u.Dans<FrmWelcomeDemo>(f => Controle<myButton>(f, "BTClose").PerformClick()) : u;
        }

        /** Comme Program : MainWindow (login "demo" par défaut, "essai" pour le programme complet), puis la
         *  fenêtre montrée. L'adresse reste celle de cet identifiant jusqu'au prochain Demarrer. */
        internal static MainWindow Demarrer(string identifiant = "demo")
        {
            MainWindow fenetre;
            settingMgr.httpPath = "";
            using (Connexion(identifiant))
                fenetre = new MainWindow();
            fenetre.Show();
            for (int i = 0; i < 20; i++) Application.DoEvents();
            return fenetre;
        }

        /** Un bouton d'une barre d'outils de la fenêtre, comme l'utilisateur le clique */
        internal static void Outil(Control fenetre, string nom)
        {
            Controles(fenetre).OfType<ToolStrip>().SelectMany(t => t.Items.Find(nom, true)).Single().PerformClick();
        }

        /** Tous les contrôles contenus, à toute profondeur */
        internal static IEnumerable<Control> Controles(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        internal static void CliquerCellule(DataGridView grille, int colonne, int ligne)
        {
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grille, new object[] { new DataGridViewCellEventArgs(colonne, ligne) });
        }

        internal static List<string> Lignes(DataGridView grille)
        {
            return grille.Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join(" | ", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToList();
        }

        /** Cherche un morceau du milieu dans la première case de recherche d'un listing */
        internal static void Chercher(Form listing, string morceau)
        {
            Controle<TableLayoutPanel>(listing, "TLPData").Controls.OfType<myTextBox>().First().Text = morceau;
            Outil(listing, "TSBSearch");
        }
    }
}
