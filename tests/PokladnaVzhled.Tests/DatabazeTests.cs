/*
 * Each test gets a new class instance from xUnit, and so a new database folder from
 * TestovaciDatabaze.Vytvor and an empty DataSet1. Test rows are first built in the DataSet1 tables
 * by the Pridej… helpers and written to the database by the matching table adapter's Update. The
 * VkladVyber rows are the exception: they go straight into ppeet.mdb through SQLite. Each test
 * then calls the static SQLDotazy queries, or fills a table again, and checks what comes back from
 * the database.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;
using PokladnaVzhled.DataSet1TableAdapters;
using PokladnaVzhled.tridy;
using Xunit;

namespace PokladnaVzhled.Tests
{
    /// <summary>
    /// Dotazy SQLDotazy a adaptéry DataSet1 nad novou prázdnou databází ppeet.mdb.
    /// </summary>
    public class DatabazeTests
    {
        /// <summary>
        /// Holds rows only in memory. Nothing reaches the database until an adapter's Update is
        /// called with this table or with the whole set.
        /// </summary>
        private readonly DataSet1 data = new DataSet1();
        /// <summary>
        /// Folder returned by Vytvor. PridejVkladVyber builds the path to ppeet.mdb from it.
        /// </summary>
        private readonly string slozka;

        public DatabazeTests()
        {
            slozka = TestovaciDatabaze.Vytvor();
        }

        [Fact]
        public void HodnotaAppInfoSeNastaviAPrecte()
        {
            DataRow radek = data.AppInfo.NewRow();
            radek["Property"] = "Firma";
            radek["Vaalue"] = "Stará";
            data.AppInfo.Rows.Add(radek);
            // The row is saved first, so nastavAppInfo is checked against a property that already
            // has a stored value.
            new AppInfoTableAdapter().Update(data.AppInfo);

            SQLDotazy.nastavAppInfo("Firma", "Nová s.r.o.");

            Assert.Equal("Nová s.r.o.", SQLDotazy.vratAppInfo("Firma"));
            // A property with no row is expected to read back as an empty string, not null.
            Assert.Equal("", SQLDotazy.vratAppInfo("Neni"));
        }

        [Fact]
        public void ObsazeneCisloDokladuSePosuneZaNejvyssi()
        {
            PridejDoklad(57, new DateTime(2024, 3, 4, 8, 0, 0), true, "fik", 100m);
            PridejDoklad(120, new DateTime(2024, 3, 5, 8, 0, 0), true, "fik", 100m);
            new DokladTableAdapter().Update(data);

            // Number 57 is taken, so the expected answer is the highest stored number plus one
            // (120 + 1 = 121), not 58. A free number such as 60 comes back unchanged.
            Assert.Equal(121, SQLDotazy.KontrolaCislaDokladu(57));
            Assert.Equal(60, SQLDotazy.KontrolaCislaDokladu(60));
        }

        [Fact]
        public void VkladyAVyberySeSectouZaObdobiSJehoHranicemi()
        {
            // Amounts are stored positive and the sign comes only from Operace. That is why the
            // sums expected for "-" are negative.
            PridejVkladVyber(new DateTime(2024, 3, 4, 10, 0, 0), "+", 1000m);
            PridejVkladVyber(new DateTime(2024, 3, 4, 14, 30, 0), "-", 500m);
            PridejVkladVyber(new DateTime(2024, 3, 5, 23, 59, 0), "-", 200m);
            PridejVkladVyber(new DateTime(2024, 3, 6, 0, 0, 0), "-", 50m);

            // celý poslední den, ne už půlnoc po něm; výběry záporně
            Assert.Equal(-700m, SQLDotazy.vratVkladyVyberyDoPokladny(new DateTime(2024, 3, 4), new DateTime(2024, 3, 5, 9, 0, 0), "-"));
            // With "+" only the deposit of 1000 on the 4th falls in the span. All three
            // withdrawals are left out.
            Assert.Equal(1000m, SQLDotazy.vratVkladyVyberyDoPokladny(new DateTime(2024, 3, 4), new DateTime(2024, 3, 5), "+"));
            // začátek s časem vynechá pohyb přesně v tu chvíli
            Assert.Equal(-200m, SQLDotazy.vratVkladyVyberyDoPokladny(new DateTime(2024, 3, 4, 14, 30, 0), new DateTime(2024, 3, 5), "-"));
        }

        [Fact]
        public void PredchoziANasledujiciPolozkaJdouPodlePoradiVeSlozce()
        {
            SortimentTableAdapter adapter = new SortimentTableAdapter();
            PridejPolozku(0, "Nápoje", 1);   // ID 1
            PridejPolozku(1, "Káva", 3);
            PridejPolozku(1, "Čaj", 1);
            PridejPolozku(1, "Voda", 7);
            PridejPolozku(0, "Rohlík", 2);
            // The rows are read back after Update because the database assigns the IDs. Func id
            // then finds an item's ID by its Popis.
            adapter.Update(data);
            adapter.Fill(data.Sortiment);
            Func<string, string> id = popis => data.Sortiment.Select("Popis='" + popis + "'")[0]["ID"].ToString();

            // In folder 1 the orders are Čaj 1, Káva 3 and Voda 7, so around order 3 the previous
            // item is Čaj and the next is Voda. Rohlík has order 2 but lies in folder 0, so it is
            // not counted.
            Assert.Equal(id("Čaj"), SQLDotazy.vratPredchoziIDSortimentu("1", "3").ToString());
            Assert.Equal(id("Voda"), SQLDotazy.vratNasledujiciIDSortimentu("1", "3").ToString());
            // Order 1 is the lowest and 7 the highest in the folder, so no neighbour exists and -1
            // is expected.
            Assert.Equal(-1, SQLDotazy.vratPredchoziIDSortimentu("1", "1"));
            Assert.Equal(-1, SQLDotazy.vratNasledujiciIDSortimentu("1", "7"));
        }

        [Fact]
        public void HlavickaARadkyDokladuSeUloziAPrectou()
        {
            // The time carries seconds, so the assert below also checks that 15 seconds survive
            // the round trip.
            DateTime datum = new DateTime(2024, 3, 4, 14, 30, 15);
            PridejDoklad(58, datum, true, "", 70m);
            data.Doklad.Rows[0]["Terminal1"] = "APPROVED";
            PridejRadek(58, "Káva", 2m, 35m);
            PridejRadek(58, "Zaokrouhlení", 1m, -0.4m);
            new DokladTableAdapter().Update(data);
            new RadekTableAdapter().Update(data);

            DataTable doklad = new DataTable();
            DataTable radky = new DataTable();
            SQLDotazy.naplnDataTable("SELECT * FROM Doklad where (IDDOklad=58)", doklad);
            SQLDotazy.naplnDataTable("SELECT * FROM Radek where (IDDoklad=58)", radky);

            Assert.Equal(datum, Convert.ToDateTime(doklad.Rows[0]["Datum"]));
            Assert.Equal(70m, Convert.ToDecimal(doklad.Rows[0]["Celkem"]));
            Assert.True(Convert.ToBoolean(doklad.Rows[0]["EET"]));
            Assert.Equal("APPROVED", doklad.Rows[0]["Terminal1"]);
            Assert.Equal(2, radky.Rows.Count);
            // Line totals are 2 × 35 = 70 and 1 × -0.4 = -0.4, which give a sum of 69.6.
            Assert.Equal(69.6m, Convert.ToDecimal(radky.Compute("sum(Celkem)", "")));
            Assert.Equal("Káva", radky.Select("Mnozstvi=2")[0]["Popis"]);
        }

        [Fact]
        public void NeodeslaneDokladyNaEETDostanouFIKaBKP()
        {
            PridejDoklad(57, DateTime.Now, true, "odeslany-fik", 10m);
            PridejDoklad(58, DateTime.Now, true, "", 20m);
            // Only 58 counts as unsent: 57 already has a FIK, and 59 is not an EET document.
            PridejDoklad(59, DateTime.Now, false, "-", 30m);
            new DokladTableAdapter().Update(data);
            DokladDoplnEETTableAdapter adapter = new DokladDoplnEETTableAdapter();

            adapter.Fill(data.DokladDoplnEET);
            Assert.Equal(1, SQLDotazy.pocetNeodeslanychDokladu());
            DataRow neodeslany = Assert.Single(data.DokladDoplnEET.Select());
            Assert.Equal(58, neodeslany["IDDoklad"]);

            neodeslany["FIK"] = "novy-fik";
            neodeslany["BKP"] = "novy-bkp";
            // Update goes through the DokladDoplnEET adapter. The new FIK and BKP are then read
            // back from Doklad, which shows they were written to that table.
            adapter.Update(data);

            Assert.Equal(0, SQLDotazy.pocetNeodeslanychDokladu());
            DataTable doklad = new DataTable();
            SQLDotazy.naplnDataTable("SELECT * FROM Doklad where (IDDOklad=58)", doklad);
            Assert.Equal("novy-fik novy-bkp", doklad.Rows[0]["FIK"] + " " + doklad.Rows[0]["BKP"]);
        }

        /// <summary>
        /// Sets every Doklad column, with the whole total paid in cash (Hotove = celkem, Kartou and
        /// Stravenky 0).
        /// </summary>
        private void PridejDoklad(int cislo, DateTime datum, bool eet, string fik, decimal celkem)
        {
            DataRow d = data.Doklad.NewRow();
            d["IDDoklad"] = cislo;
            d["Datum"] = datum;
            d["FIK"] = fik;
            d["BKP"] = "";
            d["EET"] = eet;
            d["Celkem"] = celkem;
            d["Hotove"] = celkem;
            d["Kartou"] = 0;
            d["Stravenky"] = 0;
            d["Pozn"] = "";
            d["IDUser"] = 1;
            d["IDFirma"] = 0;
            d["Terminal1"] = "";
            d["Terminal2"] = "";
            d["Terminal3"] = "";
            d["Umisteni"] = "";
            data.Doklad.Rows.Add(d);
        }

        /// <summary>
        /// Celkem is mnozstvi × cena, so 2 and 35 give 70. Poradi is the row count before adding,
        /// so lines are numbered 0, 1, … in insertion order across all documents.
        /// </summary>
        private void PridejRadek(int doklad, string popis, decimal mnozstvi, decimal cena)
        {
            DataRow r = data.Radek.NewRow();
            r["IDDoklad"] = doklad;
            r["Popis"] = popis;
            r["Mnozstvi"] = mnozstvi;
            r["CenaMJ"] = cena;
            r["CenaMJVstupni"] = cena;
            r["Sleva"] = 0;
            r["DPH"] = 21;
            r["DPHC"] = 0;
            r["Celkem"] = mnozstvi * cena;
            r["Typ"] = 0;
            r["Poradi"] = data.Radek.Rows.Count;
            data.Radek.Rows.Add(r);
        }

        /// <summary>
        /// Slozka is true exactly when the parent is 0, so every top-level row becomes a folder,
        /// Rohlík in the test included.
        /// </summary>
        private void PridejPolozku(int slozka, string popis, int poradi)
        {
            DataRow s = data.Sortiment.NewRow();
            s["IDParent"] = slozka;
            s["Popis"] = popis;
            s["Kod"] = "";
            s["CenaMJ"] = 10m;
            s["DPH"] = 21;
            s["Slozka"] = slozka == 0;
            s["Zobrazovat"] = true;
            s["Poradi"] = poradi;
            s["Typ"] = 0;
            s["UpravitCenu"] = false;
            s["UpravitPopis"] = false;
            data.Sortiment.Rows.Add(s);
        }

        /// <summary>
        /// Writes through its own SQLite connection, outside DataSet1, and closes that connection
        /// before the tested query runs.
        /// </summary>
        private void PridejVkladVyber(DateTime datum, string operace, decimal castka)
        {
            using (SqliteConnection spojeni = new SqliteConnection("Data Source=" + Path.Combine(slozka, "ppeet.mdb")))
            {
                spojeni.Open();
                using (SqliteCommand prikaz = new SqliteCommand("INSERT INTO VkladVyber (Datum, Operace, Castka) VALUES (@datum, @operace, @castka)", spojeni))
                {
                    prikaz.Parameters.AddWithValue("@datum", datum);
                    prikaz.Parameters.AddWithValue("@operace", operace);
                    prikaz.Parameters.AddWithValue("@castka", castka);
                    prikaz.ExecuteNonQuery();
                }
            }
        }
    }
}
