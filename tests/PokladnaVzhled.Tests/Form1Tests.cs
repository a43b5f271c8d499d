using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PokladnaVzhled.Properties;
using PokladnaVzhled.tridy;
using Xunit;

namespace PokladnaVzhled.Tests
{
    /// <summary>
    /// Hlavní okno pokladny tak, jak ho program sestaví: psaní do vstupního pole a tlačítka s Tagem "příkaz|argument".
    /// </summary>
    public class Form1Tests : IDisposable
    {
        private readonly string slozka;
        private readonly Form1 okno;

        public Form1Tests()
        {
            slozka = TestovaciDatabaze.Vytvor();
            SQLDotazy.initPokladna0();
            Settings.Default.BezTisku = true;
            Settings.Default.PlatceDPH = true;
            Globals.VypnoutEET = true;
            okno = new Form1("");
            // jako Form1_Shown: EET vypnuto, načtený sortiment, základní klávesnice
            Nastav("neodeslatNaEET", true);
            Volej("nactiSortiment");
            Volej("klavesnice");
        }

        public void Dispose()
        {
            okno.Dispose();
        }

        private object Pole(string nazev)
        {
            return typeof(Form1).GetField(nazev, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno);
        }

        private void Nastav(string nazev, object hodnota)
        {
            typeof(Form1).GetField(nazev, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(okno, hodnota);
        }

        private void Volej(string metoda)
        {
            typeof(Form1).GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, null);
        }

        private void Napis(string text)
        {
            ((TextBox)Pole("vstupTextBox")).Text = text;
        }

        private void Klikni(string tag)
        {
            Button tlacitko = new Button();
            tlacitko.Tag = tag;
            typeof(Form1).GetMethod("buttonKlavesnice_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { tlacitko, EventArgs.Empty });
        }

        private DataTable Radky
        {
            get { return ((DataSet1)Pole("dataSet1")).Radek; }
        }

        private object Dotaz(string sql)
        {
            using (SqliteConnection spojeni = new SqliteConnection("Data Source=" + Path.Combine(slozka, "ppeet.mdb")))
            {
                spojeni.Open();
                return new SqliteCommand(sql, spojeni).ExecuteScalar();
            }
        }

        [Fact]
        public void Zadani2x15_5PridaRadekCelkem31AMezisoucet()
        {
            Napis("2x15,5");
            Klikni("vloz|+");

            Assert.Equal(1, Radky.Rows.Count);
            DataRow radek = Radky.Rows[0];
            Assert.Equal(2m, Convert.ToDecimal(radek["Mnozstvi"]));
            Assert.Equal(31m, Convert.ToDecimal(radek["Celkem"]));
            Assert.Equal(5.38m, Convert.ToDecimal(radek["DPHC"]));   // 21 % obsažené v 31 Kč
            Assert.Equal(31m, (decimal)Pole("suma"));
            Assert.Equal("∑ 31,00 Kč", ((Label)Pole("sumaLabel")).Text);

            // stejná položka znovu jen zvýší množství
            Napis("2x15,5");
            Klikni("vloz|+");
            Assert.Equal(1, Radky.Rows.Count);
            Assert.Equal(62m, Convert.ToDecimal(radek["Celkem"]));
        }

        [Fact]
        public void ProdejHotoveZapiseDokladRadkyAZvysiStavPokladny()
        {
            Napis("99,6");
            Klikni("vloz|+");
            Assert.Equal(100m, (decimal)Pole("suma"));

            Klikni("tiskHotove|");

            Assert.Equal(1L, Convert.ToInt64(Dotaz("SELECT count(*) FROM Doklad")));
            Assert.Equal(100m, Convert.ToDecimal(Dotaz("SELECT Hotove FROM Doklad")));
            // položka a řádek zaokrouhlení
            Assert.Equal(2L, Convert.ToInt64(Dotaz("SELECT count(*) FROM Radek WHERE IDDoklad = (SELECT IDDoklad FROM Doklad)")));
            Assert.Equal(0.4m, Convert.ToDecimal(Dotaz("SELECT Celkem FROM Radek WHERE Typ = -1")));
            Assert.Equal(100m, Convert.ToDecimal(SQLDotazy.vratStavPokladny()));
            Assert.Equal(0, Radky.Rows.Count);
        }

        [Fact]
        public void VratkaJeZapornaASlevaNaDokladSnizujeCeny()
        {
            Klikni("vratka|");
            Napis("100");
            Klikni("vloz|+");
            Assert.Equal(-100m, Convert.ToDecimal(Radky.Rows[0]["Celkem"]));

            Napis("10");
            Klikni("sleva|");
            Assert.Equal(100m, Convert.ToDecimal(Radky.Rows[0]["CenaMJVstupni"]));
            Assert.Equal(-90m, Convert.ToDecimal(Radky.Rows[0]["Celkem"]));

            Napis("50");
            Klikni("vloz|+");
            Assert.Equal(-45m, Convert.ToDecimal(Radky.Rows[1]["Celkem"]));
            Assert.Equal(-135m, (decimal)Pole("suma"));
        }

        [Fact]
        public void PLUNajdePolozkuPodleKoduIHmotnostnihoEAN()
        {
            DataTable sortiment = ((DataSet1)Pole("dataSet1")).Sortiment;
            sortiment.Rows.Add(PolozkaSortimentu(sortiment, 1, "7", "Rohlík", 3));
            sortiment.Rows.Add(PolozkaSortimentu(sortiment, 2, "1234", "Sýr", 200));

            Napis("2x7");
            Klikni("plu|");
            // EAN 2012345012509 (kód 1234, 1,250 kg) ze čtečky psané na české klávesnici
            Napis("ěé+ěščřé+ěřéí");
            Klikni("plu|");

            Assert.Equal(2, Radky.Rows.Count);
            Assert.Equal("Rohlík", Radky.Rows[0]["Popis"]);
            Assert.Equal(6m, Convert.ToDecimal(Radky.Rows[0]["Celkem"]));
            Assert.Equal(1.25m, Convert.ToDecimal(Radky.Rows[1]["Mnozstvi"]));
            Assert.Equal(250m, Convert.ToDecimal(Radky.Rows[1]["Celkem"]));
        }

        [Fact]
        public void VkladAVyberMeniStavPokladny()
        {
            Napis("500");
            Klikni("vklad|");
            Napis("200");
            Klikni("vyber|");

            Assert.Equal(300m, Convert.ToDecimal(SQLDotazy.vratStavPokladny()));
            Assert.Equal(500m, SQLDotazy.vratVkladyVyberyDoPokladny(DateTime.Today, DateTime.Today, "+"));
            Assert.Equal(-200m, SQLDotazy.vratVkladyVyberyDoPokladny(DateTime.Today, DateTime.Today, "-"));
        }

        private static DataRow PolozkaSortimentu(DataTable sortiment, int id, string kod, string popis, decimal cena)
        {
            DataRow r = sortiment.NewRow();
            r["ID"] = id;
            r["IDParent"] = 0;
            r["Kod"] = kod;
            r["Popis"] = popis;
            r["CenaMJ"] = cena;
            r["DPH"] = 12;
            r["Slozka"] = false;
            r["Zobrazovat"] = true;
            r["Poradi"] = id;
            r["Typ"] = 0;
            r["UpravitCenu"] = false;
            r["UpravitPopis"] = false;
            return r;
        }
    }
}
