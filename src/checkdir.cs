/*
 * Creates the ValvoTo\data folder tree under the user's temp directory: the data root and nine
 * subfolders.
 */
using System.IO;

namespace ValvoTo
{
    static class checkdir
    {

        public static void NewDirOk()
        {
                DirectoryInfo Dinfo;
                // Directory.CreateDirectory creates missing parent folders and returns an existing
                // folder without error, so NewDirOk can run repeatedly. Path.GetTempPath already
                // ends with a separator, so plain concatenation forms valid paths.
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\xls");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\listings");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\document");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\save");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\control");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\Statistics");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\cfg");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\print");
                Dinfo = Directory.CreateDirectory(Path.GetTempPath() + "ValvoTo\\data\\temp");
        }



        
    }
}
