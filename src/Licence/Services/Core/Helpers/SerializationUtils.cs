/*
 * Serializes an object to XML and encrypts it with a new random key and IV on each call. It
 * returns a new stream that holds the key, then the IV, then the ciphertext.
 */
using Ixsato.Licence.Services.Core.Helpers;
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Ixsato.Licence.Services.Core.Helpers
{
    public static class SerializationUtils
    {
        public static Stream SerializeCrypt<T>(T rootclass)
        {
            Stream cipherstream;

            using (var stream = new MemoryStream())
            {
                Byte[] key = SerializationUtils.NewKey();
                Byte[] iv  = SerializationUtils.NewIv();

                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(stream, rootclass);

                // The serializer leaves the position at the end; without rewinding, EncryptStream
                // would read nothing and only the key and IV would be written.
                stream.Seek(0, SeekOrigin.Begin);

                using (var outputStream = new MemoryStream())
                {
                    // Output layout: bytes 0–31 hold the key, bytes 32–47 the IV, and the
                    // ciphertext starts at byte 48; a reader must split the stream at these
                    // offsets.
                    outputStream.Write(key, 0, key.Length);
                    outputStream.Write(iv,  0, iv.Length);

                    EncryptionHelper.EncryptStream(stream, outputStream, key, iv);

                    // A copy, open and at its start: outputStream is disposed when this block ends.
                    cipherstream = new MemoryStream(outputStream.ToArray());
                }

                stream.Flush();
                stream.Close();
            }

            return cipherstream;
        }

        /// <summary>
        /// Two GUIDs give 32 bytes, which makes a 256-bit key.
        /// </summary>
        private static Byte[] NewKey() => new Guid[] { Guid.NewGuid(), Guid.NewGuid() }.SelectMany(guid => guid.ToByteArray()).ToArray();

        /// <summary>
        /// One GUID gives 16 bytes, matching the 128-bit block size.
        /// </summary>
        private static Byte[] NewIv() => new Guid[] { Guid.NewGuid() }.SelectMany(guid => guid.ToByteArray()).ToArray();
    }
}
