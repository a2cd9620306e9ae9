using System;
using System.Windows.Forms;

namespace ValvoTo
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée de l'application : la fenêtre principale gère elle-même la connexion et le login.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainWindow());
        }
    }
}
