// Textový zdroj Jetu (Extended Properties "text"), náhrada části poskytovatele Jet (viz OleDbConnection.cs):
// Data Source je složka, tabulka je jméno CSV souboru v ní. Formát jako výchozí u Jetu: oddělovač čárka, text
// v uvozovkách ("" je uvozovka), první řádek jsou jména sloupců. Kódování UTF-8 jako systém podle LANG (Mono bez
// nainstalované locale hlásí jen ASCII), jiné podle BOM. Typ sloupce
// se určí z hodnot: celá čísla Int32, čísla v nastavení systému Double, jinak text; prázdná hodnota je Null.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class TextovyZdroj
    {
        private static readonly Regex vyberVse = new Regex(@"^\s*SELECT\s+\*\s+FROM\s+\[(.*)\]\s*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Tabulka pro příkaz SELECT * FROM [soubor] nad složkou.</summary>
        internal static DataTable Nacti(string slozka, string prikaz)
        {
            Match shoda = vyberVse.Match(prikaz ?? "");
            if (!shoda.Success)
                throw new NotSupportedException("Textový zdroj zná jen SELECT * FROM [soubor].");
            string soubor = shoda.Groups[1].Value.Replace("]]", "]");

            string text;
            using (StreamReader ctenar = new StreamReader(slozka.TrimEnd('/') + "/" + soubor, Encoding.UTF8, true))
                text = ctenar.ReadToEnd();
            List<List<string>> radky = RozdelCsv(text);

            DataTable tabulka = new DataTable(soubor);
            if (radky.Count == 0) return tabulka;
            List<string> hlavicka = radky[0];
            for (int s = 0; s < hlavicka.Count; s++)
            {
                bool celaCisla = true, cisla = true;
                for (int r = 1; r < radky.Count; r++)
                {
                    string hodnota = s < radky[r].Count ? radky[r][s] : "";
                    if (hodnota == "") continue;
                    int cele;
                    double cislo;
                    celaCisla = celaCisla && int.TryParse(hodnota, NumberStyles.Integer, CultureInfo.CurrentCulture, out cele);
                    cisla = cisla && double.TryParse(hodnota, NumberStyles.Float, CultureInfo.CurrentCulture, out cislo);
                }
                string jmeno = hlavicka[s] == "" ? "F" + (s + 1) : hlavicka[s];
                tabulka.Columns.Add(jmeno, celaCisla ? typeof(int) : cisla ? typeof(double) : typeof(string));
            }
            for (int r = 1; r < radky.Count; r++)
            {
                DataRow radek = tabulka.NewRow();
                for (int s = 0; s < hlavicka.Count && s < radky[r].Count; s++)
                {
                    if (radky[r][s] == "") continue;
                    radek[s] = Convert.ChangeType(radky[r][s], tabulka.Columns[s].DataType, CultureInfo.CurrentCulture);
                }
                tabulka.Rows.Add(radek);
            }
            return tabulka;
        }

        /// <summary>Záznamy CSV; uvozovky mohou obsahovat čárky i konce řádků. Prázdné řádky se vynechají.</summary>
        private static List<List<string>> RozdelCsv(string text)
        {
            List<List<string>> radky = new List<List<string>>();
            List<string> radek = new List<string>();
            StringBuilder pole = new StringBuilder();
            bool vUvozovkach = false, radekPrazdny = true;
            for (int i = 0; i < text.Length; i++)
            {
                char znak = text[i];
                if (vUvozovkach)
                {
                    if (znak != '"') pole.Append(znak);
                    else if (i + 1 < text.Length && text[i + 1] == '"') { pole.Append('"'); i++; }
                    else vUvozovkach = false;
                }
                else if (znak == '"') { vUvozovkach = true; radekPrazdny = false; }
                else if (znak == ',') { radek.Add(pole.ToString()); pole.Clear(); radekPrazdny = false; }
                else if (znak == '\r' || znak == '\n')
                {
                    if (znak == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    if (!radekPrazdny || pole.Length > 0)
                    {
                        radek.Add(pole.ToString());
                        radky.Add(radek);
                    }
                    radek = new List<string>();
                    pole.Clear();
                    radekPrazdny = true;
                }
                else pole.Append(znak);
            }
            if (!radekPrazdny || pole.Length > 0)
            {
                radek.Add(pole.ToString());
                radky.Add(radek);
            }
            return radky;
        }
    }
}
