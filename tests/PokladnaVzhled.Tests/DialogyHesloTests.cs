using System.Windows.Forms;
using Xunit;

namespace PokladnaVzhled.Tests
{
    public class DialogyHesloTests
    {
        [Fact]
        public void RozdilnaZadaniHesloNeprijmouANeulozi()
        {
            TestovaciDatabaze.Vytvor();

            Assert.NotEqual(DialogResult.OK, Zadej("1234", "1235"));
            Assert.Equal("", tridy.SQLDotazy.vratAppInfo("HesloTrzbaObdobi"));
        }

        [Fact]
        public void PrvniHesloSeUloziPakPlatiJenSpravne()
        {
            TestovaciDatabaze.Vytvor();

            Assert.Equal(DialogResult.OK, Zadej("1234", "1234"));
            Assert.NotEqual(DialogResult.OK, Zadej("9999", "9999"));
            Assert.Equal(DialogResult.OK, Zadej("1234", "1234"));
        }

        /// <summary>
        /// Zadá hesla na klávesnici dialogu (s Dvojite, jak ho volá Tržba období), každé potvrdí OK.
        /// </summary>
        private static DialogResult Zadej(params string[] zadani)
        {
            using (FormHeslo fh = new FormHeslo())
            {
                fh.Dvojite = true;
                fh.Show();
                foreach (string heslo in zadani)
                {
                    foreach (char znak in heslo)
                        Tlacitko(fh, "vstup|" + znak).PerformClick();
                    Tlacitko(fh, "ok|").PerformClick();
                }
                return fh.DialogResult;
            }
        }

        private static Button Tlacitko(Control c, string tag)
        {
            foreach (Control d in c.Controls)
            {
                if (d is Button && (string)d.Tag == tag) return (Button)d;
                Button b = Tlacitko(d, tag);
                if (b != null) return b;
            }
            return null;
        }
    }
}
