/*
 * Turns ASCII text into Base64 ciphertext and back with Rijndael in CBC mode, using a 256-bit key,
 * a 256-bit block and PKCS7 padding. Key and IV travel as Base64 strings. GenerateKeyIV makes a
 * pair under the same settings, and Encrypt and Decrypt need the same pair for a round trip to
 * return the input. Each call builds its own cipher object, so nothing is kept between calls.
 */
using System;
using System.IO; 
using System.Text; 
using System.Security.Cryptography;

namespace CV_REJESTR
{
    public static class Encryption
    {
        public static string Encrypt(string prm_text_to_encrypt, string prm_key, string prm_iv)
        {
            string sEncrypted = prm_text_to_encrypt; 

            RijndaelManaged rj = new RijndaelManaged();
            rj.Padding = PaddingMode.PKCS7;
            rj.Mode = CipherMode.CBC;
            rj.KeySize = 256;
            // A 256-bit block is the Rijndael variant, not AES with its 128-bit block, so the IV
            // must decode to 32 bytes or creating the transform throws.
            rj.BlockSize = 256;
            byte[] key = Convert.FromBase64String(prm_key);
            byte[] IV = Convert.FromBase64String(prm_iv);
            ICryptoTransform encryptor = rj.CreateEncryptor(key, IV);
            MemoryStream msEncrypt = new MemoryStream();
            CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor,
            CryptoStreamMode.Write);
            // Encoding.ASCII maps any character above 127 to '?', so such text does not come back
            // unchanged. Padding rounds the byte count up to the next multiple of 32: 10 bytes
            // give 32, and exactly 32 give 64.
            byte[] toEncrypt = Encoding.ASCII.GetBytes(sEncrypted);
            csEncrypt.Write(toEncrypt, 0, toEncrypt.Length);
            // Writes the last padded block; without it the final bytes stay in the CryptoStream
            // and ToArray returns short ciphertext.
            csEncrypt.FlushFinalBlock();
            byte[] encrypted = msEncrypt.ToArray();
            return (Convert.ToBase64String(encrypted));
        }

        public static string Decrypt(string prm_text_to_decrypt, string prm_key, string prm_iv)
        {
            string sEncrypted = prm_text_to_decrypt;
            RijndaelManaged rj = new RijndaelManaged();
            rj.Padding = PaddingMode.PKCS7;
            rj.Mode = CipherMode.CBC;
            rj.KeySize = 256;
            rj.BlockSize = 256;
            byte[] key = Convert.FromBase64String(prm_key);
            byte[] IV = Convert.FromBase64String(prm_iv);
            ICryptoTransform decryptor = rj.CreateDecryptor(key, IV);
            // Input must be Base64 produced by Encrypt, or FromBase64String throws; a wrong key or
            // IV typically fails the padding check in Read with a CryptographicException.
            byte[] sEncryptedBase64=Convert.FromBase64String(sEncrypted); 
            MemoryStream encryptedStream = new MemoryStream(sEncryptedBase64);
            CryptoStream decryptStream = new CryptoStream(encryptedStream, decryptor, CryptoStreamMode.Read);
            // The buffer is as long as the ciphertext; only the bytes Read returns are the text,
            // so the padding-length tail is left out.
            byte[] fromEncrypt = new byte[sEncryptedBase64.Length];
            int ile = decryptStream.Read(fromEncrypt, 0, fromEncrypt.Length);
            return System.Text.ASCIIEncoding.ASCII.GetString(fromEncrypt, 0, ile);
        }

        public static void GenerateKeyIV(out string key, out string IV)
        {
            RijndaelManaged rj = new RijndaelManaged();
            rj.Padding = PaddingMode.PKCS7;
            rj.Mode = CipherMode.CBC;
            rj.KeySize = 256;
            rj.BlockSize = 256;
            rj.GenerateKey();
            rj.GenerateIV();
            // A 32-byte key or IV encodes to 44 Base64 characters, the form Encrypt and Decrypt
            // take.
            key = Convert.ToBase64String(rj.Key);
            IV = Convert.ToBase64String(rj.IV);
        }
    }
}
