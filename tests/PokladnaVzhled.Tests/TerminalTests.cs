using PokladnaVzhled.CommonCadWrapper;
using Xunit;

namespace PokladnaVzhled.Tests
{
    public class TerminalTests
    {
        [Fact]
        public void SchvalenaPlatbaVratiVysledekAUctenkuTerminalu()
        {
            Properties.Settings.Default.CisloDokladu = 2017000005;
            FormTerminal terminal = new FormTerminal();
            terminal.akce = 1;
            terminal.amt = 12345;
            terminal.ShowDialog();

            Assert.Equal("APPROVED", terminal.vysledky.trxResultString());
            Assert.Equal("", terminal.chyba);
            Assert.Contains("123,45 CZK", terminal.obsahTerminal);
            Assert.Contains("Doklad: 2017000005", terminal.obsahTerminal);
            terminal.Dispose();
        }

        [Fact]
        public void NulovaCastkaJeZamitnuta()
        {
            FormTerminal terminal = new FormTerminal();
            terminal.akce = 1;
            terminal.amt = 0;
            terminal.ShowDialog();

            Assert.Equal("DECLINED", terminal.vysledky.trxResultString());
            Assert.Contains("ZAMÍTNUTO", terminal.obsahTerminal);
            terminal.Dispose();
        }

        [Fact]
        public void SelhaniKnihovnyTerminaluVyvolaVyjimku()
        {
            CommonCADWrapper terminal = new CommonCADWrapper();
            terminal.closeIface();

            // checkNull: the closed library does not run the transaction
            Assert.Throws<CommonCADWrapperEx>(() => terminal.posPayment(100, 203, "1"));
            // checkPositive: a tree that has not run holds no response code
            Assert.Throws<CommonCADWrapperEx>(() => new PaymentResponse(GpePosLib.CreatePrmTree(GpeTrxClass.GPE_TRX_PURCHASE_CID)));
        }
    }
}
