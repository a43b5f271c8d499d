using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PokladnaVzhled.DataSet1TableAdapters;
using Xunit;

namespace PokladnaVzhled.Tests
{
    public class NastaveniTests
    {
        /// <summary>
        /// Klíče AppInfo, které program založí při prvním startu (Form1_Shown, VratHodnotuAppInfo).
        /// </summary>
        private static void zalozAppInfo(params string[] klice)
        {
            DataSet1 ds = new DataSet1();
            foreach (string klic in klice)
            {
                DataRow r = ds.AppInfo.NewRow();
                r["Property"] = klic;
                r["Vaalue"] = "";
                ds.AppInfo.Rows.Add(r);
            }
            new AppInfoTableAdapter().Update(ds.AppInfo);
        }

        /// <summary>
        /// Hodnota AppInfo tak, jak ji program přečte při dalším startu.
        /// </summary>
        private static string appInfoPriStartu(string klic)
        {
            DataSet1 ds = new DataSet1();
            new AppInfoTableAdapter().Fill(ds.AppInfo);
            return ds.AppInfo.Select("Property='" + klic + "'")[0]["Vaalue"].ToString();
        }

        private static FormNastaveni otevri(string heslo)
        {
            Form hlavni = new Form();
            Button tlacitko = new Button();
            tlacitko.Size = new System.Drawing.Size(100, 60);
            FormNastaveni f = new FormNastaveni();
            f.formHlavni = hlavni;
            f.tlacitkoHlavni = tlacitko;
            f.hesloCertifikatu = heslo;
            f.Show();
            Application.DoEvents();
            return f;
        }

        private static T pole<T>(Form f, string jmeno) where T : Control
        {
            return (T)f.Controls.Find(jmeno, true)[0];
        }

        private static void zpet(FormNastaveni f)
        {
            pole<Button>(f, "zpet|").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void UlozenyNazevFirmyASirkaUctenkyPlatiPriDalsimStartu()
        {
            TestovaciDatabaze.Vytvor();
            zalozAppInfo("Firma", "MPZ");
            FormNastaveni f = otevri("");

            pole<TextBox>(f, "firmaTextBox").Text = "Pekařství U Mlýna";
            pole<NumericUpDown>(f, "MPZNumericUpDown").Value = 32;
            zpet(f);

            Assert.Equal("Pekařství U Mlýna", appInfoPriStartu("Firma"));
            Assert.Equal("32", appInfoPriStartu("MPZ"));
        }

        [Fact]
        public void VypnutiEETPlatiHnedAUloziSe()
        {
            TestovaciDatabaze.Vytvor();
            zalozAppInfo("VypnoutEET");
            Globals.VypnoutEET = false;
            FormNastaveni f = otevri("");

            pole<TabControl>(f, "tabControl1").SelectedTab = pole<TabPage>(f, "tabPageEET");
            Application.DoEvents();
            pole<CheckBox>(f, "vypnoutEETCheckBox").Checked = true;
            zpet(f);

            Assert.True(Globals.VypnoutEET);
            Assert.Equal("True", appInfoPriStartu("VypnoutEET"));
        }

        [Fact]
        public void SmazaneHesloCertifikatuSeVratiPrazdne()
        {
            TestovaciDatabaze.Vytvor();
            FormNastaveni f = otevri("eet");

            pole<TabControl>(f, "tabControl1").SelectedTab = pole<TabPage>(f, "tabPageEET");
            Application.DoEvents();
            Assert.Equal("eet", pole<TextBox>(f, "hesloTextBox").Text);
            pole<TextBox>(f, "hesloTextBox").Text = "";
            zpet(f);

            Assert.Equal("", f.hesloCertifikatu);
            Assert.Equal("", f.souborSPodpisem);
        }

        [Fact]
        public void ImportCSVPridaPolozkyZaStavajiciSortiment()
        {
            string slozka = TestovaciDatabaze.Vytvor();
            DataSet1 ds = new DataSet1();
            DataRow stavajici = ds.Sortiment.NewRow();
            stavajici["IDParent"] = 0;
            stavajici["Popis"] = "Káva";
            stavajici["Zobrazovat"] = true;
            stavajici["Poradi"] = 1;
            ds.Sortiment.Rows.Add(stavajici);
            new SortimentTableAdapter().Update(ds);
            string soubor = Path.Combine(slozka, "polozky.csv");
            File.WriteAllText(soubor, "Popis,CenaMJ\r\nRohlík,3\r\nChléb,35\r\n", Encoding.UTF8);
            FormNastaveni f = new FormNastaveni();

            Assert.Equal(2, f.importujSortiment(soubor));

            Assert.True(f.nacistSortiment);
            new SortimentTableAdapter().Fill(ds.Sortiment);
            DataRow[] tlacitka = ds.Sortiment.Select("(IDParent=0)and(zobrazovat)", "poradi");
            Assert.Equal(3, tlacitka.Length);
            Assert.Equal("Káva", tlacitka[0]["Popis"]);
            Assert.Equal("Rohlík", tlacitka[1]["Popis"]);
            Assert.Equal(35m, Convert.ToDecimal(tlacitka[2]["CenaMJ"]));
        }
    }
}
