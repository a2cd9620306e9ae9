using System;
using System.Diagnostics;

namespace ValvoTo
{
    /** Ouvre un document ou une adresse avec le programme par défaut du bureau (lecteur de PDF, navigateur).
     *  Sous Windows c'est Process.Start(cible). Sous Mono hors Windows, Process.Start d'un fichier non
     *  exécutable ou d'une adresse échoue toujours (Win32Exception) : Mono 6.8 trouve xdg-open mais ne le
     *  lance pas. xdg-open est donc appelé ici directement, avec le chemin aux séparateurs de Linux (les
     *  chemins du programme ont des '\\', que MONO_IOMAP traduit pour Mono mais pas pour xdg-open). */
    public static class OuvertureMgr
    {
        /** @param string cible : chemin d'un fichier ou adresse http */
        public static void FnOuvrir(string cible)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix && Type.GetType("Mono.Runtime") != null)
            {
                Process.Start(new ProcessStartInfo("xdg-open", "\"" + cible.Replace('\\', '/') + "\"") { UseShellExecute = false });
                return;
            }
            Process.Start(cible);
        }
    }
}
