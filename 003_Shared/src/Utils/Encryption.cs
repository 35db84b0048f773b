/*
 * Encrypts and decrypts strings with a Rijndael cipher whose key and IV come from fixed text
 * constants, with the ciphertext carried as Base64. Both directions set Key and IV on the one
 * static algorithm instance before creating a transform. Both use Windows-1252 to convert between
 * text and bytes. Null input returns "" in both directions.
 */
using System;

namespace Shared.Utils
{
    using System.Security.Cryptography;
    using System.IO;
    using System.Text;

    internal class Encryption
    {
        private const string _criptKey = "<encryption-key>";
        private const string _initVector = "<init-vector>";
        private static readonly SymmetricAlgorithm _crypto = new RijndaelManaged();
        private static readonly Encoding _textEncoding = Encoding.GetEncoding("Windows-1252");

        private static byte[] Key
        {
            get
            {

                var init = _textEncoding.GetBytes(_criptKey);
                var key = init;
                

                // Rijndael's first legal key-size range spans 128 to 256 bits, so keySize is 32
                // bytes and cryptoSize is 16. A 40-byte string is cut to 32 bytes, and a 10-byte
                // one is zero-padded to 16.
                int keySize = _crypto.LegalKeySizes[0].MaxSize / 8; 
                int cryptoSize = _crypto.LegalKeySizes[0].MinSize / 8;

                if (init.Length > keySize)
                {
                    key = new byte[keySize];
                    Array.Copy(init, key, keySize);
                }

                if (init.Length < cryptoSize)
                {
                    key = new byte[cryptoSize];
                    Array.Copy(init, key, init.Length);
                }

                return key;
            } 
        }

        private static byte[] IV
        {
            get
            {
                var init = _textEncoding.GetBytes(_initVector);
                var key = init;
                // BlockSize defaults to 128 bits, so the IV is cut or zero-padded to exactly 16
                // bytes.
                int keySize = _crypto.BlockSize / 8;

                if (init.Length > keySize)
                {
                    key = new byte[keySize];
                    Array.Copy(init, key, keySize);
                }

                if (init.Length < keySize)
                {
                    key = new byte[keySize];
                    Array.Copy(init, key, init.Length);
                }

                return key;
            }
        }

        public static string Decrypt(string value)
        {
            if (value == null) return "";

            var clearBytes = Convert.FromBase64String(value);
            
            var ms = new MemoryStream(clearBytes, 0, clearBytes.Length);
            var cz = new byte[clearBytes.Length];

            // Set before CreateDecryptor, because the transform takes the Key and IV current at
            // creation time.
            _crypto.Key = Key;
            _crypto.IV = IV;

            var cs = new CryptoStream(ms, _crypto.CreateDecryptor(), CryptoStreamMode.Read);

            cs.Read(cz, 0, clearBytes.Length);
            cs.Close();

            return _textEncoding.GetString(cz);
        }

        public static string Encrypt(string value)
        {
            if (value == null) return "";

            var clearBytes = _textEncoding.GetBytes(value);
            var ms = new MemoryStream();

            _crypto.Key = Key;
            _crypto.IV = IV;

            var cs = new CryptoStream(ms, _crypto.CreateEncryptor(), CryptoStreamMode.Write);

            cs.Write(clearBytes, 0, clearBytes.Length);
            // Closing the CryptoStream flushes the final padded block into ms; ToArray still works
            // on a closed MemoryStream.
            cs.Close();
            ms.Close();

            return Convert.ToBase64String(ms.ToArray());
        }
    }
}
