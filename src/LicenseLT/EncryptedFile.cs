/*
 * Stores a subclass's public properties as XML in an AES-encrypted file. Save serializes the
 * object's runtime type, encrypts the text under a new 32-byte key and 16-byte IV built from
 * GUIDs, and writes key, IV and ciphertext in that order. Load<T> reads the same fixed-size layout
 * back, decrypts it and deserializes the text as T.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// Create LicenseFileLT and TokenFileV4 xml file contents.
    /// </summary>
    public abstract class EncryptedFile
    {
        protected EncryptedFile()
        {
        }

        /// <summary>
        /// The key and IV are rebuilt on every call, so saving the same content twice gives
        /// different file bytes. Load expects exactly 32 key bytes then 16 IV bytes, so NewKey and
        /// NewIv sizes must stay in step with it.
        /// </summary>
        public void Save(string fileName)
        {
            // save content to file
            var text = Serialize();
            var key = NewKey();
            var iv = NewIv();
            var data = EncryptStringToBytes_Aes(text, key, iv);
            // Creates the folder tree first so File.Create does not fail on a fresh profile.
            Directory.CreateDirectory(Path.GetDirectoryName(fileName));
            using (FileStream fs = File.Create(fileName))
            {
                fs.Write(key, 0, key.Length);
                fs.Write(iv, 0, iv.Length);
                fs.Write(data, 0, data.Length);
                fs.Flush(true);
            }
        }

        /// <summary>
        /// Ciphertext length is the file length minus 48; a 1072-byte file leaves 1024 bytes. A
        /// file of exactly 48 bytes gives empty data, which the decrypt check rejects. A shorter
        /// file gives a negative array size, which throws.
        /// </summary>
        protected static T Load<T>(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");
            if (!File.Exists(fileName))
                throw new FileNotFoundException();

            // load file
            var key = new byte[32];
            var iv = new byte[16];
            byte[] data;
            using (FileStream fs = File.OpenRead(fileName))
            {
                fs.Read(key, 0, 32);
                fs.Read(iv, 0, 16);
                var length = (int)fs.Length - 32 - 16;
                data = new byte[length];
                fs.Read(data, 0, length);
                fs.Close();
            }

            // deserialize from XML
            return Deserialize<T>(DecryptStringFromBytes_Aes(data, key, iv));
        }

        string Serialize()
        {
            var writer = new StringWriter();
            // GetType() rather than typeof(EncryptedFile) makes the serializer write the
            // subclass's properties. XmlSerializer also needs a public parameterless constructor,
            // which each subclass declares.
            var serializer = new XmlSerializer(GetType());
            serializer.Serialize(writer, this);
            return writer.ToString();
        }

        static T Deserialize<T>(string data)
        {
            var reader = new StringReader(data);
            var serializer = new XmlSerializer(typeof(T));
            return (T)serializer.Deserialize(reader);
        }

        /// <summary>
        /// Two 16-byte GUIDs give a 32-byte key, which selects AES-256.
        /// </summary>
        static byte[] NewKey()
        {
            return 
                new[] { Guid.NewGuid(), Guid.NewGuid() }
                .SelectMany(guid => guid.ToByteArray())
                .ToArray();
        }

        /// <summary>
        /// One GUID gives 16 bytes, matching the AES block size that the IV must have.
        /// </summary>
        static byte[] NewIv()
        {
            return
                new[] { Guid.NewGuid() }
                .SelectMany(guid => guid.ToByteArray())
                .ToArray();
        }

        /// <summary>
        /// An empty string is rejected as well as null. Aes.Create() defaults to CBC mode with
        /// PKCS7 padding.
        /// </summary>
        static byte[] EncryptStringToBytes_Aes(string plainText, byte[] key, byte[] iv)
        {
            if (plainText == null || plainText.Length <= 0)
                throw new ArgumentNullException("plainText");
            if (key == null || key.Length == 0)
                throw new ArgumentNullException("key");
            if (iv == null || iv.Length == 0)
                throw new ArgumentNullException("iv");
            byte[] encrypted;
            using (var aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                var encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
                using (var msEncrypt = new MemoryStream())
                using (var csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                {
                    // Disposing the writer flushes and closes the CryptoStream, which writes the
                    // final padded block. ToArray must come after this, and it still works on the
                    // closed MemoryStream.
                    using (var swEncrypt = new StreamWriter(csEncrypt))
                        swEncrypt.Write(plainText);
                    encrypted = msEncrypt.ToArray();
                }
            }
            return encrypted;
        }

        /// <summary>
        /// A wrong key or IV, or damaged data, usually surfaces as a CryptographicException from
        /// the padding check while ReadToEnd runs.
        /// </summary>
        static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] key, byte[] iv)
        {
            if (cipherText == null || cipherText.Length == 0)
                throw new ArgumentNullException("cipherText");
            if (key == null || key.Length == 0)
                throw new ArgumentNullException("key");
            if (iv == null || iv.Length == 0)
                throw new ArgumentNullException("iv");

            string plaintext = null;
            using (var aesAlg = Aes.Create())
            {
                aesAlg.Key = key;
                aesAlg.IV = iv;
                var decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                using (var msDecrypt = new MemoryStream(cipherText))
                using (var csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (var srDecrypt = new StreamReader(csDecrypt))
                    plaintext = srDecrypt.ReadToEnd();
            }
            return plaintext;
        }
    }
}
