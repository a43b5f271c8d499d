using System;
using System.Security.Cryptography;
using PokladnaVzhled.tridy;
using Xunit;

namespace PokladnaVzhled.Tests
{
    public class SifrovaniTests
    {
        [Fact]
        public void HesloSeVratiPoZasifrovaniADesifrovani()
        {
            Encryptor sifrovac = new Encryptor(EncryptionAlgorithm.Rc2, "klic");
            string sifra = sifrovac.Encrypt("tajné heslo");

            Assert.NotEqual("tajné heslo", sifra);
            Assert.Equal("tajné heslo", new Decryptor(EncryptionAlgorithm.Rc2, sifrovac.IV).Decrypt(sifra, "klic"));
        }

        [Fact]
        public void JinyKlicNeboIVTextNevrati()
        {
            Encryptor sifrovac = new Encryptor(EncryptionAlgorithm.Rc2, "klic");
            string sifra = sifrovac.Encrypt("tajné heslo");
            byte[] jineIV = new Encryptor(EncryptionAlgorithm.Rc2, "klic").EncryptEngine.Vector;

            Assert.NotEqual(sifrovac.IV, jineIV);
            Assert.NotEqual("tajné heslo", ZkusDesifrovat(sifra, "jiny", sifrovac.IV));
            Assert.NotEqual("tajné heslo", ZkusDesifrovat(sifra, "klic", jineIV));
        }

        private static string ZkusDesifrovat(string sifra, string klic, byte[] iv)
        {
            try
            {
                return new Decryptor(EncryptionAlgorithm.Rc2, iv).Decrypt(sifra, klic);
            }
            catch (CryptographicException)
            {
                return null;
            }
        }
    }
}
