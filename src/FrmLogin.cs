using System;
using System.Windows.Forms;

namespace ValvoTo
{
    /// <summary>
    /// Fenêtre de connexion : demande l'identifiant du client et règle l'adresse de sa base
    /// (settingMgr.setHttpPath). Fermée sans identifiant, l'adresse reste vide et MainWindow
    /// termine le programme.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private void BTConnexion_Click(object sender, EventArgs e)
        {
            string identifiant = TBIdentifiant.Text.Trim();

            // Sans identifiant, rien n'est réglé et la fenêtre reste ouverte.
            if (identifiant == "")
            {
                TBIdentifiant.Focus();
                return;
            }

            settingMgr.setHttpPath(identifiant);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
