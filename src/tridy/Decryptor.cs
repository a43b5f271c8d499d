/*
 * Decodes a Base64 string and reads it back as text through a decrypting stream, built from the
 * chosen algorithm, a key and an optional IV. This is the reverse of Encryptor's output.
 */
namespace PokladnaVzhled.tridy
{
    using System.IO;
    using System.Security.Cryptography;
    using System;
    public class Decryptor
    {
        private EncryptionAlgorithm AlgoritmID;
        private byte[] IV;

        public Decryptor(EncryptionAlgorithm algID)
        {
            this.AlgoritmID = algID;
        }

        /// <summary>
        /// The iv must match the one used for encryption, such as Encryptor.IV read after Encrypt.
        /// </summary>
        public Decryptor(EncryptionAlgorithm algID, byte[] iv)
        {
            this.AlgoritmID = algID;
            this.IV = iv;
        }

        public string Decrypt(string MainString, string key)
        {
            DecryptTransformer transformer = new DecryptTransformer(this.AlgoritmID, this.IV);
            transformer.SetSecurityKey(key);
            // Trim removes surrounding whitespace before Base64 decoding. Invalid Base64 throws
            // FormatException.
            byte[] buffer = Convert.FromBase64String(MainString.Trim());
            MemoryStream stream = new MemoryStream(buffer);
            CryptoStream stream3 = new CryptoStream(stream, transformer.GetCryptoTransform(), CryptoStreamMode.Read);
            StreamReader reader = new StreamReader(stream3);
            // Only the first line is returned, which drops the newline that Encryptor's WriteLine
            // appended. Text with its own line breaks is cut at the first one.
            string str =reader.ReadLine();
            reader.Close();
            stream3.Close();
            stream.Close();
            return str;
        }
    }
}
