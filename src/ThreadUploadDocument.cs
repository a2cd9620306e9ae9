using System;
using System.IO;
using System.Net;
using System.Threading;

namespace ValvoTo
{
    //Classe permettant d'envoyer un document généré (PDF) par FTP sur l'hébergement du client, en thread
    internal class ThreadUploadDocument
    {
        //Elemnt qui se chargera d'executer l'envoi en mode multi thread
        private Thread thread;

        private string filePath;

        public ThreadUploadDocument(string filePath)
        {
            this.filePath = filePath;

            //Préparation de l'éxecution de la méthode en thread
            thread = new Thread(new ThreadStart(FnUploadDocument));
        }

        public void FnStartThread()
        {
            thread.Start();
        }

        /** Dépose le document dans <environnement>PDF/ du FTP de l'hébergement du client.
         *  L'hôte est celui de l'URL de connexion, sauf si la variable d'environnement VALVOTO_FTP_HOST
         *  (hôte[:port]) en désigne un autre. */
        private void FnUploadDocument()
        {
            try
            {
                string hote = Environment.GetEnvironmentVariable("VALVOTO_FTP_HOST");
                if (string.IsNullOrEmpty(hote))
                {
                    hote = settingMgr.getHTTPPath().Split('/')[2];
                }
                string adresse = "ftp://" + hote + "/" + settingMgr.getEnvironment() + "PDF/" + Path.GetFileName(filePath);

                FtpWebRequest requete = (FtpWebRequest)WebRequest.Create(adresse);
                requete.Method = WebRequestMethods.Ftp.UploadFile;
                requete.Credentials = new NetworkCredential(settingMgr.getFTPUser(), settingMgr.getFTPPwd());

                byte[] contenu = File.ReadAllBytes(filePath);
                using (Stream flux = requete.GetRequestStream())
                {
                    flux.Write(contenu, 0, contenu.Length);
                }
                requete.GetResponse().Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur durant l'envoi du document par FTP:\r\n" + ex);
            }
        }
    }
}
