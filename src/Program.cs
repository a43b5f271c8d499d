using System;
using System.Windows.Forms;

namespace PokladnaVzhled
{
    static class Program
    {
        /// <summary>
        /// Spuštění pokladny; nepovinný první argument je soubor s položkami k načtení do sortimentu.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args.Length > 0 ? args[0] : ""));
        }
    }
}
