using System;
using System.Drawing;
using System.Linq;

namespace ValvoTo
{
    /** Gestion des différents réglages de l'application en fonction de la présence en QA, DEMO ou PROD
     * et si l'utilisateur est SelreDex ou non.
     * */
    public static class settingMgr
    {

        private static bool DEBUG = false;

        /** Variable static contenant l'URL de l'environnement dans lequel on est connecté */
        internal static string httpPath = "";

        /** Réglages du style du tableau généré dans les documents word. */
        private static Novacode.TableDesign tDesign = Novacode.TableDesign.LightListAccent1;

        /** Variable static du site web que l'utilisateur visite pour être redirigé vers son siteweb */
        private static string webSiteURL = "http://www.dradevia.example/";

        /** Variable static du URL checker update */
        private static string updateURL = "http://dradevia.brilatro.example/exec/ValvoTo.exe";

        /** Variable static du FTP user, lu dans le réglage VALVOTO_FTP_USER de l'environnement */
        private static string ftpUser = Environment.GetEnvironmentVariable("VALVOTO_FTP_USER");
        /** Variable static du FTP pwd, lu dans le réglage VALVOTO_FTP_PWD de l'environnement */
        private static string ftpPwd = Environment.GetEnvironmentVariable("VALVOTO_FTP_PWD");

        private static string webURLCondGenerales = "www.DRADEVIA.example/conditions_generales";

        #region Getter

        /** Retourne le design d'une table en fonction du login
         *    
         *    @return type de Table Design */
        public static Novacode.TableDesign getTableDesign()
        {
            //SI LOGIN EST chez lorneto
            if (httpPath.Contains("lorneto"))
            {
                return Novacode.TableDesign.LightListAccent3;
            }
            else
            {
                return tDesign;
            }
        }

        /** Retourne la couleur d'arrière plan du header des tableaux en fonction du login
         *    
         *    @return type de Color */
        public static Color getTableHeaderBGColor()
        {
            //SI LOGIN EST chez lorneto
            if (httpPath.Contains("lorneto"))
            {
                return ColorTranslator.FromHtml("#9bbb59");
            }
            else
            {
                return ColorTranslator.FromHtml("#4f81bd");
            }
        }

        /** Retourne true si dans la version demo de l'application.
         *  C'est-à-dire que la database utilisé est la database default avec les données de base
         *  (different à la database de prod)
         *  
         *  @return type de bool */
        public static bool isDemo()
        {
            return (httpPath.Contains("demo"));
        }

        /** Retourne true si dans la version QA de l'application.
         *  C'est-à-dire que la database utilisé est la database de QA
         *  (different à la database de prod)
         *  
         *  @return type de bool */
        public static bool isQA()
        {
            return (httpPath.ToLower().Contains("qa"));
        }

        /** Retourne la base de l'url pour accéder au all.doc 
         *    
         *  @return type de string */
        public static string getDocOnlineURL()
        {
            return httpPath + "PDF";
        }

        /** Retourne la base de l'url pour accéder à la page web d'achat du site 
         *    
         *  @return type de string */
        public static string getWebSiteURL()
        {
            if (httpPath.Contains("dradevia"))
            {
                return webSiteURL;
            }
            else
            {
                return "http://www.brilatro.example";
            }
        }

        /** Retourne la base de l'url de conditions générales
         *    
         *  @return type de string */
        public static string getwebURLCondGenerales()
        {
            if (httpPath.Contains("dradevia"))
            {
                return webURLCondGenerales;
            }
            else
            {
                return "http://www.brilatro.example";
            }
        }

        /** Retourne la base de l'url pour accéder à l'executable de l'application pour effectuer une mise à jour 
         *    
         *  @return type de string */
        public static string getUpdateURL()
        {
            if (httpPath.Contains("dradevia"))
            {
                return updateURL;
            }
            else
            {
                return "http://www.brilatro.example/demo/BrilaTroManager.exe";
            }
        }

        /** Retourne true si la version déployée de l'application est plus récente que la version en cours
         *    
         *  @return type de bool */
        public static bool checkIfUpdateAvailable(int currentAppVersion)
        {
            string query = "SELECT APPVERSION FROM GENERAL_SETTINGS;";

            string targetVersion = SQLQuery.FnExecSelectQuery(query).Replace("|", "").Replace(";", "").Replace(".", ",");

            if (targetVersion != "" && !targetVersion.Contains("ERROR WARNING CONNECTION LOST"))
            {
                if (int.Parse(targetVersion) > currentAppVersion)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /** Retourne le mode de debug activé, c'est-à-dire si l'application écrit l'exécution des commandes sur la console. 
         *    
         *  @return type de bool */
        public static bool getDebugMode()
        {
            return DEBUG;
        }

        /** Retourne string contenant l'environnement dans lequel on est connecté 
         *    
         *  @return type de string */
        public static string getEnvironment()
        {
            if (httpPath.ToLower().Contains("qa"))
            {
                return "QA/";
            }
            else
            {
                return "";
            }
        }

        /** Retourne string contenant l'url du site en cours d'utilisation
         *    
         *  @return type de string */
        public static string getHTTPPath()
        {
            return httpPath;
        }

        /** Retourne le FTP User a utiliser
         *    
         *  @return type de string */
        internal static string getFTPUser()
        {
            if (httpPath.Contains("dradevia"))
            {
                return ftpUser;
            }
            else
            {
                string firstChunck = "brilatro-";
                string urlChunck = httpPath.Split('/')[2];
                return(firstChunck + urlChunck.Split('.')[0]);
            }
        }

        /** Retourne le FTP Pwd a utiliser
         *    
         *  @return type de string */
        internal static string getFTPPwd()
        {
            return ftpPwd;
        }

        /** Retourne si on est en mode Dradevia
         *    
         *  @return type de bool**/
        internal static bool isForSelreDex()
        {
            if (httpPath.Contains("dradevia"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /** Retourne l'emplacement du logo Dradevia grand format à utiliser pour les documenys générés
         *    
         *  @return type de string **/
        public static string getLogoHeader()
        {
            string logoFirstChunck = "ValvoTo.img.";
            string urlChunck = httpPath.Split('/')[2];
            return (logoFirstChunck + urlChunck.Split('.')[0] + ".logo_entete_courrier.png");
        }

        /** Retourne l'emplacement du logo Dradevia footer à utiliser pour les documents générés
         *    
         *  @return type de string **/
        public static string getLogoFooter()
        {
            string logoFirstChunck = "ValvoTo.img.";
            string urlChunck = httpPath.Split('/')[2];
            return (logoFirstChunck + urlChunck.Split('.')[0] + ".logo_footer_courrier.png");
        }

        /** Retourne l'emplacement du logo Dradevia à utiliser pour le mode slideshow
         *    
         *  @return type de string **/
        public static string getLogoSmall()
        {
            string logoFirstChunck = "ValvoTo.img.";
            string urlChunck = httpPath.Split('/')[2];
            return (logoFirstChunck + urlChunck.Split('.')[0] + ".logo_small.png");
        }
        #endregion

        /** Retourne le titre du formulaire principal de l'application
         *    
         *  @return type de string **/
        internal static string getMainWindowTitle()
        {
            if (httpPath.Contains("dradevia"))
            {
                return "ValvoTo";
            }
            else
            {
                return "BrilaTroManager";
            }
        }

        /*** Retourne la visibilté de la page de login
         * 
         * @return type bool **/
        internal static bool ShowLogin()
        {
            if(httpPath.Contains("dradevia"))
            {
                return false;
            }else{
                return true;
            }
        }

        #region Setter
        /** Set le http path de la BD à utiliser en fonction de l'endroit ou l'on est connecté 
         *    
         * @param string s : représente le DBID de l'endroit ou l'on est connecté
         * @return type bool */
        internal static bool setHttpPath(string s)
        {
            httpPath = "http://" + s + ".brilatro.example/";

            return true;
        }
        #endregion

        /** Retourne si l'environnement a été setté 
         * 
         * @return type bool**/
        internal static bool isSetHttpPath()
        {
            if (httpPath != "")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
