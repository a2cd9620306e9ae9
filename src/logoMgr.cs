/*
 * Loads the header, footer and small logos as images embedded in the running assembly, taking each
 * resource name from settingMgr. Every call opens a new resource stream and builds a new Bitmap,
 * so the caller owns the returned image and should dispose it.
 */
using System.Linq;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace ValvoTo
{
    public static class logoMgr
    {
        /// <summary>
        /// retrieve image stream from embedded file
        /// </summary>
        /// <returns>image</returns>
        public static System.Drawing.Image getLogoHeader()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            // GetManifestResourceStream returns null for a name not embedded in this assembly, and
            // the Bitmap constructor below then throws.
            Stream _imageStream = _assembly.GetManifestResourceStream(settingMgr.getLogoHeader());

            // The stream is left open, as GDI+ needs it for the bitmap's lifetime.
            Bitmap _picture = new Bitmap((_imageStream));

            return _picture;
        }

        /// <summary>
        /// retrieve image stream from embedded file
        /// </summary>
        /// <returns>image</returns>
        public static System.Drawing.Image getLogoFooter()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            Stream _imageStream = _assembly.GetManifestResourceStream(settingMgr.getLogoFooter());

            Bitmap _picture = new Bitmap((_imageStream));

            return _picture;
        }

        /// <summary>
        /// retrieve image stream from embedded file
        /// </summary>
        /// <returns>image</returns>
        public static System.Drawing.Image getLogoSmall()
        {
            Assembly _assembly = Assembly.GetExecutingAssembly();
            Stream _imageStream = _assembly.GetManifestResourceStream(settingMgr.getLogoSmall());

            Bitmap _picture = new Bitmap((_imageStream));

            return _picture;
        }
    }
}
