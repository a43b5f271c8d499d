/*
 * String helpers used elsewhere in the program: digit filtering, length capping, a reversible
 * letter-for-digit mask for an identifier built from the startup folder's creation time, and a
 * text cleaner that maps punctuation to hyphens and accented letters to plain ones. Each method is
 * static, takes a string and returns a new one without any shared state. VratIDAplikace feeds its
 * value through ZakodujID, and RozkodujID undoes that step.
 */
using System;
using System.Windows.Forms;

namespace PokladnaVzhled.tridy
{
    class Retezec
    {
        /// <summary>
        /// Keeps only the ASCII digits 0 to 9 in their original order, e.g. " 12 a-3 " gives "123";
        /// input without digits gives an empty string. A null input throws, since Trim is called on
        /// it before the loop.
        /// </summary>
        public static string VratJenomCislice(string vstup)
        {
            string vysledek = "";
            vstup = vstup.Trim();
            string c = "";
            for (int i = 0; i < vstup.Length; i++)
            {
                c = vstup.Substring(i, 1);
                if ((c == "0") |
                    (c == "1") |
                    (c == "2") |
                    (c == "3") |
                    (c == "4") |
                    (c == "5") |
                    (c == "6") |
                    (c == "7") |
                    (c == "8") |
                    (c == "9")
                    ) vysledek = vysledek + c;
            }
            return vysledek;
        }

        /// <summary>
        /// Cuts the text to at most maxDelka characters, e.g. ("ABCDEF", 4) gives "ABCD"; shorter
        /// or equal text is returned unchanged, and a negative maxDelka on non-empty text throws
        /// from Substring.
        /// </summary>
        public static string VMax(string vstup, int maxDelka)
        {
            
           string vysledek =vstup;
            if (vstup.Length > maxDelka)
                vysledek = vysledek.Substring(0, maxDelka);
                 
            return vysledek;
        }

        /// <summary>
        /// Swaps the digits 2, 3, 4, 5 and 0 for the letters A, D, G, J and W, then splits an
        /// 18-character result into three groups of six joined by hyphens; other lengths stay
        /// ungrouped. Example: "123456789012345678" becomes "1ADGJ6789W1ADGJ678" and then
        /// "1ADGJ6-789W1A-DGJ678".
        /// </summary>
        public static string ZakodujID(string iDAplikace)
        {
            string retVal = "";
            retVal=iDAplikace.Replace("2","A");
            retVal=retVal.Replace("3","D");
            retVal=retVal.Replace("4","G");
            retVal=retVal.Replace("5","J");
            retVal=retVal.Replace("0","W");
            if (retVal.Length== 18)
                retVal = retVal.Substring(0,6) + "-" + retVal.Substring(6,6)+"-"+retVal.Substring(12,6);
            return retVal;
        }
        /// <summary>
        /// Reverses ZakodujID: the five letters go back to their digits and every hyphen is
        /// removed, so "1ADGJ6-789W1A-DGJ678" returns "123456789012345678". The round trip holds
        /// only for input that had no A, D, G, J or W before encoding, such as the digit strings
        /// VratIDAplikace produces.
        /// </summary>
        public static string RozkodujID(string iDAplikace)
        {
            string retVal = "";
            retVal = iDAplikace.Replace("A", "2");
            retVal = retVal.Replace("D", "3");
            retVal = retVal.Replace("G", "4");
            retVal = retVal.Replace("J", "5");
            retVal = retVal.Replace("W", "0");
            retVal = retVal.Replace("-", "");
            return retVal;
        }

        /// <summary>
        /// Builds the identifier from the tick count of the startup folder's creation time, passed
        /// through ZakodujID, so the same folder gives the same value on each call.
        /// </summary>
        public static string VratIDAplikace()
        {
            string retVal = "";
            string adresar = Application.StartupPath.ToString();
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(adresar);
            // If the folder is not found, retVal stays empty and the encoded result is an empty
            // string.
            if (di.Exists)
                retVal = di.CreationTime.Ticks.ToString();
            string iDAplikace1="";
            iDAplikace1=   tridy.Retezec.ZakodujID( retVal);
            return iDAplikace1;
        }

        /// <summary>
        /// Replaces every ampersand with the word "and" without adding spaces, e.g. "A&amp;B" gives
        /// "AandB".
        /// </summary>
        public static string vratTextObjednavka(string nazev)
        {
            string vysledek = nazev;
            vysledek = vysledek.Replace("&", "and");
            return vysledek;
        }

        /// <summary>
        /// Simplifies text: the listed punctuation and typographic quotes become hyphens, the
        /// listed accented letters become plain letters, line breaks are dropped and hyphen runs
        /// are collapsed. Characters not listed, such as spaces, digits or most capital accented
        /// letters, pass through unchanged.
        /// </summary>
        public static string vratACSIText(string nazev)
        {
            string vysledek = nazev;
            vysledek = vysledek.Replace("@", "-");
            vysledek = vysledek.Replace("!", "-");
            vysledek = vysledek.Replace("#", "-");
            vysledek = vysledek.Replace("&", "-");
            vysledek = vysledek.Replace("~", "-");
            vysledek = vysledek.Replace("^", "-");
            vysledek = vysledek.Replace("*", "-");
            vysledek = vysledek.Replace("/", "-");
            vysledek = vysledek.Replace("\\", "-");
            vysledek = vysledek.Replace("|", "-");
            vysledek = vysledek.Replace("(", "-");
            vysledek = vysledek.Replace(")", "-");
            vysledek = vysledek.Replace("[", "-");
            vysledek = vysledek.Replace("]", "-");
            vysledek = vysledek.Replace("{", "-");
            vysledek = vysledek.Replace("}", "-");
            vysledek = vysledek.Replace("+", "-");
            vysledek = vysledek.Replace("=", "-");
            vysledek = vysledek.Replace("\"", "-");
            vysledek = vysledek.Replace("'", "-");
            vysledek = vysledek.Replace("?", "-");
            vysledek = vysledek.Replace("<", "-");
            vysledek = vysledek.Replace(">", "-");
            vysledek = vysledek.Replace("§", "-");
            vysledek = vysledek.Replace(";", "-");
            vysledek = vysledek.Replace(",", "-");
            vysledek = vysledek.Replace(".", "-");
            vysledek = vysledek.Replace("`", "-");
            vysledek = vysledek.Replace("~", "-");
            vysledek = vysledek.Replace("€", "-");
            vysledek = vysledek.Replace("„", "-");
            vysledek = vysledek.Replace("’", "-");
            vysledek = vysledek.Replace("“", "-");

            vysledek = vysledek.Replace("ě", "e");
            vysledek = vysledek.Replace("é", "e");
            vysledek = vysledek.Replace("ë", "e");

            vysledek = vysledek.Replace("ú", "u");
            vysledek = vysledek.Replace("ů", "u");
            vysledek = vysledek.Replace("ü", "u");
            

            // Only š, č, ř and ž have their capital forms mapped; capitals of the other accented
            // letters stay as they are.
            vysledek = vysledek.Replace("š", "s");
            vysledek = vysledek.Replace("Š", "S");
            

            vysledek = vysledek.Replace("č", "c");
            vysledek = vysledek.Replace("Č", "C");
           

            vysledek = vysledek.Replace("ř", "r");
            vysledek = vysledek.Replace("Ř", "R");
           

            vysledek = vysledek.Replace("ž", "z");
            vysledek = vysledek.Replace("Ž", "Z");

            vysledek = vysledek.Replace("ý", "y");

            vysledek = vysledek.Replace("á", "a");
            vysledek = vysledek.Replace("â", "a");
            vysledek = vysledek.Replace("ã", "a");
            vysledek = vysledek.Replace("ä", "a");
            
            vysledek = vysledek.Replace("í", "i");
            
            vysledek = vysledek.Replace("ť", "t");

            vysledek = vysledek.Replace("ň", "n");

            vysledek = vysledek.Replace("ď", "d");

            vysledek = vysledek.Replace("ó", "o");
            vysledek = vysledek.Replace("ö", "o");
            vysledek = vysledek.Replace("ô", "o");

            // CRLF pairs are removed before the hyphen collapse and lone \n or \r characters after
            // it, so the text on either side of a break is joined directly.
            vysledek = vysledek.Replace("\r\n", "");
            // Longest runs are replaced first, so any run of two to ten hyphens ends as one:
            // "a&(b)" gives "a--b-" after the punctuation step and "a-b-" here.
            vysledek = vysledek.Replace("----", "-");
            vysledek = vysledek.Replace("---", "-");
            vysledek = vysledek.Replace("--", "-");
            vysledek = vysledek.Replace(Convert.ToString('\n'), "");
            vysledek = vysledek.Replace(Convert.ToString('\r'), "");
            return vysledek;
        }
    }
}
