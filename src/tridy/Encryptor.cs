/*
 * Encrypts a string with an EncryptEngine and returns the ciphertext as Base64. It also exposes
 * the IV the engine used, so a Decryptor can be built with it.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace PokladnaVzhled.tridy
{

    public class Encryptor
    {
        private EncryptEngine engin;
        /// <summary>
        /// Set only by Encrypt, so it stays null until the first call.
        /// </summary>
        public byte[] IV;
        
        
        public Encryptor(EncryptionAlgorithm algID, String key) {
            engin = new EncryptEngine(algID, key);
        }
        
        public EncryptEngine EncryptEngine
        {
            get { return engin; }
            set { engin = value; }
        }

        public string Encrypt(string MainString)
        {
            MemoryStream memStrm = new MemoryStream();
            CryptoStream crptoStrm = new CryptoStream(memStrm, engin.GetCryptTransform(), CryptoStreamMode.Write);
            StreamWriter streamOut = new StreamWriter(crptoStrm);
            
            // WriteLine appends a newline, which Decryptor's ReadLine uses to find the end of the
            // text.
            streamOut.WriteLine(MainString);

            // Closing flushes the final padded block into memStrm. ToArray must come afterwards,
            // and it still works on the closed MemoryStream.
            streamOut.Close();
            crptoStrm.Close();  


            IV = engin.Vector;
            byte[] bytes = memStrm.ToArray();
            memStrm.Close();
            return Convert.ToBase64String(bytes);
        }
    }
}
