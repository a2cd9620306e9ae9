using System.Threading;
using System.Windows.Forms;

namespace ValvoTo
{
    //Classe permettant de gerer le threading pour les générations d'opération
    internal class ThreadGeneratePreviewDevis
    {
        //Elemnt qui se chargera d'executer les fonctions en mode multi thread
        private Thread thread;

        private string DBIDDevis;

        public ThreadGeneratePreviewDevis(string DBIDDevis)
        {
            this.DBIDDevis = DBIDDevis;

            //Préparation de l'éxecution de la méthode en thread
            thread = new Thread(new ThreadStart(FnGenerateDevis));
        }
        /// <summary>
        /// Can be called only once per instance. A Thread cannot be restarted, so a second call
        /// throws ThreadStateException.
        /// </summary>
        public void FnStartThread()
        {
            thread.Start();
        }

        private void FnGenerateDevis()
        {
            // Runs on a foreground thread, so the process stays alive until the document
            // generation returns.
            docxMgr.generateDocxForDevis(DevisGenerator.getDevis(DBIDDevis), true, false);
        }
    }    
}
