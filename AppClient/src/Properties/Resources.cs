/*
 * Serves the embedded XML tables as strings and blank 16 by 16 bitmaps for the image names.
 */
using System.Drawing;
using System.IO;
using System.Text;

namespace AppClient.Properties
{
    /// <summary>
    /// The program's resources: the devs, lan and spkset tables (embedded XML files from
    /// src\Resources) and the images, which are blank placeholders.
    /// </summary>
    internal static class Resources
    {
        private static string ReadXml(string name)
        {
            // The name must match the embedded file exactly; a missing resource gives a null
            // stream, which the StreamReader rejects.
            using (Stream s = typeof(Resources).Assembly.GetManifestResourceStream("AppClient.Resources." + name + ".xml"))
            using (StreamReader sr = new StreamReader(s, Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }

        /// <summary>
        /// Each read reloads the resource, so a caller that needs a table more than once can keep
        /// the string.
        /// </summary>
        internal static string devs { get { return ReadXml("devs"); } }
        internal static string lan { get { return ReadXml("lan"); } }
        internal static string spkset { get { return ReadXml("spkset"); } }

        /// <summary>
        /// Each get builds a new bitmap, which the caller then owns.
        /// </summary>
        internal static Bitmap normal { get { return Blank(); } }
        internal static Bitmap mixed { get { return Blank(); } }
        internal static Bitmap linked { get { return Blank(); } }
        internal static Bitmap mute { get { return Blank(); } }
        internal static Bitmap Unmute { get { return Blank(); } }
    }
}
