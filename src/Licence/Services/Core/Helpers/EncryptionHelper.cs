/*
 * Does the same stream encryption and decryption as Common.Utils.Encryption: Rijndael in CBC mode,
 * 128-bit blocks, zero padding and 4096-byte copies. SerializationUtils.SerializeCrypt uses this
 * class.
 */
using System;
using System.Security.Cryptography;
using System.IO;


namespace Ixsato.Licence.Services.Core.Helpers
{
    public class EncryptionHelper
    {
        public static void EncryptStream(Stream decipherstream, Stream cipherstream, Byte[] key, Byte[] iv)
        {
            // The key size comes from key.Length, so a 32-byte key gives 256 bits, and the IV must
            // be 16 bytes to match the block.
            RijndaelManaged rijndael = new RijndaelManaged() { BlockSize = 128, KeySize = key.Length * 8, Key = key, IV = iv, Mode = CipherMode.CBC, Padding = PaddingMode.Zeros};
            
            ICryptoTransform encryptor   = rijndael.CreateEncryptor(key, iv);
            CryptoStream     cryptoStream = new CryptoStream(cipherstream, encryptor, CryptoStreamMode.Write);  

            int len;
            Byte[] bytearrayinput = new Byte[4096];  
            
            // Copies from the input's current position until Read returns 0.
            while ((len = decipherstream.Read(bytearrayinput, 0, 4096)) > 0)  
                cryptoStream.Write(bytearrayinput, 0, len);  
  
            // Emits the last block, padded with zeros to 16 bytes; skipping this call would drop
            // the tail of the data.
            cryptoStream.FlushFinalBlock(); 
        }

        public static void DecryptStream(Stream cipherstream, Stream decipherstream, Byte[] key, Byte[] iv)
        {
            RijndaelManaged rijndael = new RijndaelManaged() { BlockSize = 128, KeySize = key.Length * 8, Key = key, IV = iv, Mode = CipherMode.CBC, Padding = PaddingMode.Zeros};

            ICryptoTransform decryptor   = rijndael.CreateDecryptor(key, iv);
            CryptoStream     cryptoStream = new CryptoStream(cipherstream, decryptor, CryptoStreamMode.Read);  

            int len;
            Byte[] bytearrayinput = new Byte[4096];  
            
            // Padding is not stripped, so the output keeps the zero bytes added during encryption
            // and its length matches the ciphertext's.
            while ((len = cryptoStream.Read(bytearrayinput, 0, 4096)) > 0)  
                decipherstream.Write(bytearrayinput, 0, len);  
        }
    }
}
