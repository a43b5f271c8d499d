using System;
using System.Windows.Forms;
using PokladnaVzhled.DataSet1TableAdapters;
using PokladnaVzhled.Properties;
using Xunit;

namespace PokladnaVzhled.Tests
{
    public class DialogyTests
    {
        [Fact]
        public void UctenkyDneVratiCisloVybraneUctenky()
        {
            TestovaciDatabaze.Vytvor();
            UlozDoklad(100, DateTime.Today.AddDays(-1).AddHours(23));
            UlozDoklad(101, DateTime.Today.AddHours(8));
            UlozDoklad(102, DateTime.Today.AddHours(9));

            FormUctenky fu = new FormUctenky();
            fu.formHlavni = new Form();
            fu.tlacitkoHlavni = new Button();
            fu.Show();
            DataGridView seznam = (DataGridView)fu.Controls.Find("uctenkyDataGridView", true)[0];
            Assert.Equal(2, seznam.Rows.Count);
            seznam.CurrentCell = seznam.Rows[1].Cells[0];
            ((Button)fu.Controls.Find("tisk|", true)[0]).PerformClick();

            Assert.Equal(DialogResult.OK, fu.DialogResult);
            Assert.Equal(101, fu.Klic);
        }

        [Fact]
        public void ObdobiPoOKNechaObdobiACisloSestavy()
        {
            TestovaciDatabaze.Vytvor();
            FormObdobi fo = new FormObdobi();
            fo.formHlavni = new Form();
            fo.tlacitkoHlavni = new Button();
            fo.ukazSoupisDlePolozek = true;
            fo.nabidkaVyberSestavy = true;
            fo.Show();
            ((DateTimePicker)fo.Controls.Find("odDateTimePicker", true)[0]).Value = new DateTime(2024, 1, 1);
            ((DateTimePicker)fo.Controls.Find("doDateTimePicker", true)[0]).Value = new DateTime(2024, 3, 31);
            ((Button)fo.Controls.Find("sestava|3", true)[0]).PerformClick();

            Assert.Equal(DialogResult.OK, fo.DialogResult);
            Assert.Equal(3, fo.sestavaCislo);
            Assert.Equal(new DateTime(2024, 1, 1), Settings.Default.ZobrazOd);
            Assert.Equal(new DateTime(2024, 3, 31), Settings.Default.ZobrazDo);
        }

        private static void UlozDoklad(int cislo, DateTime datum)
        {
            DataSet1 ds = new DataSet1();
            ds.Doklad.Rows.Add(cislo, datum, "-", "", false, 100m, 100m, 0m, 0m, "", 0, 0, "", "", "", "");
            new DokladTableAdapter().Update(ds);
        }
    }
}
