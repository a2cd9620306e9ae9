using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;


/** Gère tout ce qui concerne les requêtes faites aux site via PHP comme par exemple
 *  les données de connexion etc.
 * */
namespace ValvoTo
{
    /*** Classe de requêtes 
     *  
     *  Gestion des requêtes SQL vers la page PHP en settant les paramètres et écoutant les réponses 
     *  envoyées par le script PHP.
     * */
    static class SQLQuery
    {
        //Sette le debug mode avec la valeur par défaut
        private static bool DEBUG = settingMgr.getDebugMode();
        
        //Récupère le httpPath de la base de donnée à utiliser
        private static string httpPath = settingMgr.getHTTPPath();
        
        //FN EXECUTE SELECT
        /*  Envoi la requête au site afin de réaliser l'opération SELECT demandée
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database. 
         *  @return La réponse envoyé par le script PHP à la requête.
         * */
        internal static string FnExecSelectIDQuery(string myQuery)
        {
            return FnExecSelectIDQuery(myQuery, 0);
        }
        /// <summary>
        /// This is the core of the SELECT ID call. cpt counts the retries already made, and callers
        /// pass 0. The base URL comes from a static field copied from settingMgr once, when
        /// SQLQuery is first used, so setHttpPath must have run before any query.
        /// </summary>
        internal static string FnExecSelectIDQuery(string myQuery, int cpt)
        {
            if(DEBUG)
                Console.WriteLine(myQuery);

            string retour = "";
            //Déclaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQuerySelectID.php");

            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            // The leading '&' only adds an empty field before myQuery. UrlEncode keeps '&', '='
            // and '+' inside the SQL from splitting or altering the form field.
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            // ContentLength is the byte count of the encoded body. Every header must be set before
            // GetRequestStream, because the request cannot be changed once its stream is open.
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            try
            {
                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                //Send your request to the server
                HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

                //Open a stream to read the response
                String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                if (DEBUG)
                    Console.WriteLine(myHttpWResponseString.ToString());

                // A body containing 'lost connection', in any case, is retried like a network
                // failure. With cpt capped at 10, a call makes at most 11 attempts 250 ms apart,
                // about 2.5 s of sleep. After the last attempt, that text is returned to the
                // caller as is.
                if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectIDQuery(myQuery, cpt + 1);
                }
                retour = myHttpWResponseString.ToString();

                return retour;
            }
            catch (Exception ex)
            {
                // Any exception while sending or reading is retried under the same cap. This
                // includes the WebException that GetResponse throws for a non-success HTTP status.
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectIDQuery(myQuery, cpt + 1);
                }
                if (DEBUG)
                    Console.WriteLine(ex.ToString());
                // This sentinel is returned once the retries are spent. Callers test for this
                // exact text, as checkIfUpdateAvailable does.
                return "ERROR WARNING CONNECTION LOST";
            }

        }

        internal static string FnExecSelectQueryXML(string myQuery)
        {
            return FnExecSelectQueryXML(myQuery, 0);
        }
        /// <summary>
        /// Same request and retry rules as FnExecSelectIDQuery, sent to SQLQuerySelectXML.php. The
        /// body is returned unchanged.
        /// </summary>
        internal static string FnExecSelectQueryXML(string myQuery, int cpt)
        {
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declatation de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQuerySelectXML.php");

            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            try
            {
                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                //Send your request to the server
                HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

                //Open a stream to read the response
                String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                if (DEBUG)
                    Console.WriteLine(myHttpWResponseString.ToString());

                if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryXML(myQuery, cpt + 1);
                }

                return myHttpWResponseString.ToString();
            }
            catch (Exception ex)
            {
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryXML(myQuery, cpt + 1);
                }
                if(DEBUG)
                    Console.WriteLine(ex.ToString());
                return "ERROR WARNING CONNECTION LOST";
            }
        }


        internal static string FnExecSelectQuery(string myQuery)
        {
            return FnExecSelectQuery(myQuery, 0);
        }
        /// <summary>
        /// Unlike the other SELECT variants, the outer try also covers building and sending the
        /// request. A failure there returns the sentinel at once, without any retry.
        /// </summary>
        internal static string FnExecSelectQuery(string myQuery, int cpt)
        {
            try
            {
                if (DEBUG)
                    Console.WriteLine(myQuery);

                //Declaration de la requête
                HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQuerySelect.php");

                //SETTING de la requête
                String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
                byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

                myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
                myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
                myHttpWRequest.ContentLength = data.Length; //la taille du 
                myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                // Only GetResponse and reading the body are retried, from here on.
                try
                {
                    //Send your request to the server
                    HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();
                    //Open a stream to read the response
                    String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                    if (DEBUG)
                        Console.WriteLine(myHttpWResponseString.ToString());

                    if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                    {
                        System.Threading.Thread.Sleep(250);
                        return FnExecSelectQuery(myQuery, cpt + 1);
                    }
                    return myHttpWResponseString.ToString();
                }
                catch (Exception ex)
                {
                    if (cpt < 10)
                    {
                        System.Threading.Thread.Sleep(250);
                        return FnExecSelectQuery(myQuery, cpt + 1);
                    }
                    if (DEBUG)
                        Console.WriteLine(ex.ToString());
                    return "ERROR WARNING CONNECTION LOST";
                }
            }
            catch (Exception e)
            {
                if (DEBUG)
                    Console.WriteLine(e.ToString());
                return "ERROR WARNING CONNECTION LOST";
            }

        }

        //FN EXECUTE SELECT QUERY ONE RECORD
        /*  Envoi la requête au site afin de réaliser l'opération SELECT demandée et retourner un seul enregisterment
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyé par le script PHP à la requête.
         * */
        internal static string FnExecSelectQueryOneRecordReturn(string myQuery)
        {
            return FnExecSelectQueryOneRecordReturn(myQuery, 0);
        }
        /// <summary>
        /// Same endpoint as FnExecSelectQuery, but the answer is flattened into a single value.
        /// </summary>
        internal static string FnExecSelectQueryOneRecordReturn(string myQuery, int cpt)
        {
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQuerySelect.php");

            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            try
            {
                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                //Send your request to the server
                HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

                //Open a stream to read the response
                String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                if (DEBUG)
                    Console.WriteLine(myHttpWResponseString.ToString());

                if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryOneRecordReturn(myQuery, cpt + 1);
                }

                // This removes every '|', drops trailing ';' and turns each backslash followed by
                // 'r' into a real line break. Example: 'abc|;' gives 'abc'. The sentinel from the
                // catch below is returned without this flattening.
                return myHttpWResponseString.ToString().Replace("|", "").TrimEnd(';').Replace("\\r", Environment.NewLine);
            }
            catch (Exception ex)
            {
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryOneRecordReturn(myQuery, cpt + 1);
                }
                if (DEBUG)
                    Console.WriteLine(ex.ToString());
                return "ERROR WARNING CONNECTION LOST";
            }
        }

        internal static string FnExecSelectQueryHeader(string myQuery)
        {
            return FnExecSelectQueryHeader(myQuery, 0);
        }
        /// <summary>
        /// Same request and retry rules as FnExecSelectIDQuery, sent to SQLQuerySelectHeader.php.
        /// </summary>
        internal static string FnExecSelectQueryHeader(string myQuery, int cpt)
        {
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQuerySelectHeader.php");

            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            try
            {
                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                //Send your request to the server
                HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

                //Open a stream to read the response
                String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                if (DEBUG)
                    Console.WriteLine(myHttpWResponseString.ToString());

                if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryHeader(myQuery, cpt + 1);
                }

                return myHttpWResponseString.ToString();
            }
            catch (Exception ex)
            {
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectQueryHeader(myQuery, cpt + 1);
                }
                if (DEBUG)
                    Console.WriteLine(ex.ToString());
                return "ERROR WARNING CONNECTION LOST";
            }
        }

        //FN EXECUTE INSERT
        /*  Envoi la requête au site afin de réaliser l'opération INSERT demandée
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyé par le script PHP à la requête.
         * */
        internal static bool FnExecInsertQuery(string myQuery)
        {
            // There is no try/catch and no retry here. A network failure or a non-success status
            // reaches the caller as an exception.
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQueryInsert.php");
            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);


            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            //Open up request stream and send your POST data to the specified uri
            using (Stream stream = myHttpWRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
         
            //Send your request to the server
            HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

            //Open a stream to read the response
            String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();

            // Success is decided only by the absence of 'error' in the body, in any case. An empty
            // body therefore counts as success.
            if (myHttpWResponseString.ToString().ToLower().Contains("error"))
            {
                return false;
            }
            else
            {
                return true;
            }

        }

        //FN EXECUTE INSERT RETURN ID
        /*  Envoi la requête au site afin de réaliser l'opération INSERT demandée et retourner le last inserted id
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyée par le script PHP à la requête.
         * */
        internal static int FnExecInsertQueryREturnID(string myQuery)
        {
            // There is no catch and no retry. Network failures throw to the caller.
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declatation de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQueryInsertReturnID.php");
            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            //Open up request stream and send your POST data to the specified uri
            using (Stream stream = myHttpWRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            
            //Send your request to the server
            HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

            //Open a stream to read the response
            String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
            if (DEBUG)
                Console.WriteLine(myHttpWResponseString.ToString());

            // -1 marks a body that reports an error. Otherwise the body must be a bare integer,
            // with only surrounding whitespace allowed. Empty or extra text makes int.Parse throw
            // FormatException.
            if (myHttpWResponseString.ToString().ToLower().Contains("error"))
            {
                return -1;
            }
            else
            {
                return int.Parse(myHttpWResponseString.ToString());
            }
        }

        //FN EXECUTE SELECT COUNT
        /*  Envoi la requête au site afin de réaliser l'opération SELECT COUNT demandée 
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyé par le script PHP à la requête.
         * */
        internal static int FnExecSelectCount(string myQuery)
        {
            return FnExecSelectCount(myQuery, 0);
        }
        /// <summary>
        /// cpt counts retries as in FnExecSelectIDQuery.
        /// </summary>
        internal static int FnExecSelectCount(string myQuery, int cpt)
        {
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declatation de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQueryCount.php");
            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            try
            {
                //Open up request stream and send your POST data to the specified uri
                using (Stream stream = myHttpWRequest.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
                //Send your request to the server
                HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();

                //Open a stream to read the response
                String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
                // An empty body is read as a count of 0. This runs before the retry check, so '0'
                // is what gets parsed.
                if (myHttpWResponseString == "")
                    myHttpWResponseString = "0";

                if (cpt < 10 && myHttpWResponseString.ToLower().Contains("lost connection"))
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectCount(myQuery, cpt + 1);
                }

                // A non-numeric body throws FormatException here. The catch below retries it like
                // a network error, up to 11 attempts in total.
                return int.Parse(myHttpWResponseString.ToString());
            }
            catch (Exception ex)
            {
                if (cpt < 10)
                {
                    System.Threading.Thread.Sleep(250);
                    return FnExecSelectCount(myQuery, cpt + 1);
                }
                if (DEBUG)
                    Console.WriteLine(ex.ToString());
                // After the last retry, failure returns 0. Callers cannot tell this apart from a
                // real count of zero.
                return 0;
            }
        }


        //FN EXECUTE UPDATE
        /*  Envoi la requête au site afin de réaliser l'opération UPDATE demandée
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyée par le script PHP à la requête.
         * */
        internal static bool FnExecUpdateQuery(string myQuery)
        {
            // Same behaviour as FnExecInsertQuery: no retry, and network failures throw.
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQueryUpdate.php");
            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            //Open up request stream and send your POST data to the specified uri
            using (Stream stream = myHttpWRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            //Send your request to the server
            HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();
            //Open a stream to read the response
            String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
            // Error bodies are written to the console even when DEBUG is off.
            if (myHttpWResponseString.ToString().ToLower().Contains("error"))
            {
                Console.WriteLine(myHttpWResponseString.ToString());
                return false;
            }
            else
            {
                return true;
            }
        }

        //FN EXECUTE DELETE
        /*  Envoi la requête au site afin de réaliser l'opération DELETE demandée
         *  Execute l'appel au site.
         * 
         *  @param myQuery string: la querry envoyé pour exécution sur la database 
         *  @return La réponse envoyée par le script PHP à la requête.
         * */
        internal static bool FnExecDeleteQuery(string myQuery)
        {
            // Same rules as FnExecUpdateQuery, sent to SQLQueryDelete.php.
            if (DEBUG)
                Console.WriteLine(myQuery);

            //Declaration de la requête
            HttpWebRequest myHttpWRequest = (HttpWebRequest)WebRequest.Create(httpPath + "SQL/SQLQueryDelete.php");
            //SETTING de la requête
            String paramInfo = "&myQuery=" + WebUtility.UrlEncode(myQuery);
            byte[] data = UTF8Encoding.UTF8.GetBytes(paramInfo);

            myHttpWRequest.Method = "POST";//HTTP METHOD UTILISE
            myHttpWRequest.ContentType = "application/x-www-form-urlencoded"; //Le content type
            myHttpWRequest.ContentLength = data.Length; //la taille du 
            myHttpWRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)";

            //Open up request stream and send your POST data to the specified uri
            using (Stream stream = myHttpWRequest.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            //Send your request to the server
            HttpWebResponse myHttpWResponse = (HttpWebResponse)myHttpWRequest.GetResponse();
            //Open a stream to read the response
            String myHttpWResponseString = new StreamReader(myHttpWResponse.GetResponseStream()).ReadToEnd();
            if (myHttpWResponseString.ToString().ToLower().Contains("error"))
            {
                Console.WriteLine(myHttpWResponseString.ToString());
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
