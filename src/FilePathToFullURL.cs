using System.IO;

namespace ValvoTo
{
    /** Donne l'URL http sous laquelle un document envoyé par ThreadUploadDocument est servi */
    public static class FilePathToFullURL
    {
        /** @param string filePath : chemin local du document (seul le nom du fichier compte)
         *  @return type de string : <httpPath><environnement>PDF/<nom du fichier> */
        public static string GetFullURL(string filePath)
        {
            return settingMgr.getHTTPPath() + settingMgr.getEnvironment() + "PDF/" + Path.GetFileName(filePath);
        }
    }
}
