/*
 * File helpers tied to the program's startup folder. They append timestamped lines to log.txt,
 * write a text into a new uniquely named file and open it with the program associated with .txt,
 * and make sure a folder exists. Files are written in the windows-1250 encoding, and the two write
 * methods ignore any error.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace PokladnaVzhled.tridy
{
    class Soubor
    {
        #region ### zápis do logu ###
        /// <summary>
        /// Zapíše do logu
        /// </summary>
        /// <param name="hlaska"></param>
        public static void zapisDoLogu(string hlaska)
        {
            // Each call opens log.txt for appending, creating it if needed, and writes the current
            // date and time, two spaces and the message with CRLF pairs removed, so one call
            // yields one line. Any failure, including a null message, is ignored.
            try
            {

                string adresar = Application.StartupPath;
                String pathLog;
                pathLog = adresar + @"\log.txt";
                FileStream fsLog = null;

                fsLog = new FileStream(@pathLog, FileMode.Append);
                TextWriter twLog = new StreamWriter(fsLog, System.Text.Encoding.GetEncoding("windows-1250"));

                twLog.WriteLine(DateTime.Now + "  " + hlaska.Replace("\r\n", ""));

                twLog.Close();
                fsLog.Close();
            }
            catch (Exception)
            {
            }
        }

        public static void zapisDoSouboruKorekciEET(string hlaska)
        {
            // A new GUID as the file name gives each call its own file, so earlier texts are not
            // overwritten.
            string nazev = Guid.NewGuid().ToString();
            string adrSouboru = "";
            adrSouboru = Application.StartupPath + "\\" + nazev + ".txt";
            
            try
            {
                FileStream fsSoubor = null;
                fsSoubor = new FileStream(@adrSouboru, FileMode.Append);
                TextWriter twLog = new StreamWriter(fsSoubor, System.Text.Encoding.GetEncoding("windows-1250"));
                twLog.WriteLine(hlaska);
                twLog.Close();
                fsSoubor.Close();
            }
            catch (Exception)
            {
            }
            try
            {
                // Opens the file with the program Windows associates with .txt. This runs even
                // when the write above failed, and its own errors are ignored.
                System.Diagnostics.Process.Start(adrSouboru);//Takhle vám spustí defaultní program pro daný druh souboru.
            }
            catch (Exception)
            {
            }
        }
        #endregion


        #region ### test existence adresáře a pokud nenajde, tak jej se pokusí vytvořit ###
        /// <summary>
        /// test existence adresáře a pokud nenajde, tak jej se pokusí vytvořit
        /// </summary>
        /// <param name="adresar"></param>
        /// <returns>true pokud existuje nebo byl úspěšně vytvořen</returns>
        public static bool TestAdresare(string adresar)
        {
            // An empty path returns false without touching the disk. A null path passes this test,
            // Directory.Exists returns false for it and the create call throws, so the result is
            // also false.
            if (adresar !="")
            {
                if (System.IO.Directory.Exists(adresar))
                    return true;
                else
                    try
                    {
                        System.IO.Directory.CreateDirectory(adresar);
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
            }
            return false;
        }
        #endregion
    }
}
