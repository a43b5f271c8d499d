// Zdroje programu (Properties.Resources): testovací certifikáty EET vložené do sestavení ze složky Resources
// a obrázky šipek; chybějící obrázky jsou prázdné zástupné bitmapy.
using System.Drawing;
using System.IO;

namespace PokladnaVzhled.Properties
{
    internal class Resources
    {
        private static byte[] nactiZdroj(string jmeno)
        {
            using (Stream proud = typeof(Resources).Assembly.GetManifestResourceStream(jmeno))
            using (MemoryStream pamet = new MemoryStream())
            {
                proud.CopyTo(pamet);
                return pamet.ToArray();
            }
        }

        internal static byte[] EET_CZ1212121218
        {
            get { return nactiZdroj("EET_CZ1212121218"); }
        }

        internal static byte[] EET_CA1_Playground_CZ1212121218
        {
            get { return nactiZdroj("EET_CA1_Playground_CZ1212121218"); }
        }

        internal static Bitmap doprava
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap doleva
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
