using System;
using System.Security.Cryptography;
using System.Text;

namespace PokladnaVzhled.tridy
{
    public enum EncryptionAlgorithm
    {
        Rc2
    }

    /// <summary>
    /// Šifrovací strana pro Encryptor: RC2 s klíčem odvozeným z textu a s novým náhodným IV pro každý stroj.
    /// </summary>
    public class EncryptEngine
    {
        private SymmetricAlgorithm algoritmus;

        public EncryptEngine(EncryptionAlgorithm algID, string key)
        {
            algoritmus = VytvorAlgoritmus(algID, key);
            algoritmus.GenerateIV();
        }

        /// <summary>IV, které je potřeba uložit pro Decryptor.</summary>
        public byte[] Vector
        {
            get { return algoritmus.IV; }
        }

        public ICryptoTransform GetCryptTransform()
        {
            return algoritmus.CreateEncryptor();
        }

        /// <summary>Algoritmus s klíčem z textu (MD5 textu), stejný pro šifrování i dešifrování.</summary>
        internal static SymmetricAlgorithm VytvorAlgoritmus(EncryptionAlgorithm algID, string key)
        {
            RC2 rc2 = RC2.Create();
            rc2.Mode = CipherMode.CBC;
            using (MD5 md5 = MD5.Create())
            {
                rc2.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
            }
            return rc2;
        }
    }
}
