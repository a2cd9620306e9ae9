/*
 * Deletes the .xml, .docx and .pdf files directly inside a given folder, one extension at a time,
 * without searching subfolders. A file that cannot be deleted is skipped silently, so a locked
 * file does not stop the rest of the cleanup.
 */
using System.Linq;

namespace ValvoTo
{
    using System.IO;
    using System.Linq;
    static class CleanUpTemp
    {
        public static void Clean(string cleanuppath)
        {
            DirectoryInfo dir = new DirectoryInfo(cleanuppath);
            // Get a list of xml files that are in the directory.
            FileInfo[] files = dir.GetFiles("*.xml").Where(p => p.Extension == ".xml").ToArray();
            foreach (FileInfo file in files)
            {
                try
                {
                    // Clearing the attributes first lets read-only files be deleted.
                    file.Attributes = FileAttributes.Normal;
                    File.Delete(file.FullName);
                }
                catch
                {
                }
            }

            files = dir.GetFiles("*.docx").Where(p => p.Extension == ".docx").ToArray();
            foreach (FileInfo file in files)
            {
                try
                {
                    file.Attributes = FileAttributes.Normal;
                    File.Delete(file.FullName);
                }
                catch
                {
                }
            }
            files = dir.GetFiles("*.pdf").Where(p => p.Extension == ".pdf").ToArray();
            foreach (FileInfo file in files)
            {
                try
                {
                    file.Attributes = FileAttributes.Normal;
                    File.Delete(file.FullName);
                }
                catch
                {
                }
            }





        }





        
    }
}
