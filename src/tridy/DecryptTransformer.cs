using System.Security.Cryptography;

namespace PokladnaVzhled.tridy
{
    /// <summary>
    /// Dešifrovací strana pro Decryptor: RC2 s IV uloženým při šifrování a klíčem z textu.
    /// </summary>
    public class DecryptTransformer
    {
        private EncryptionAlgorithm algoritmusID;
        private byte[] iv;
        private string klic;

        public DecryptTransformer(EncryptionAlgorithm algID, byte[] iv)
        {
            this.algoritmusID = algID;
            this.iv = iv;
        }

        public void SetSecurityKey(string key)
        {
            klic = key;
        }

        public ICryptoTransform GetCryptoTransform()
        {
            SymmetricAlgorithm algoritmus = EncryptEngine.VytvorAlgoritmus(algoritmusID, klic);
            return algoritmus.CreateDecryptor(algoritmus.Key, iv);
        }
    }
}
