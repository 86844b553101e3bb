/*
 * Checks the on-disk formats that the manager relies on. A token file saved over a longer one must
 * still load, and its text must not show in the raw bytes. SerializeCrypt and the two encryption
 * helpers are checked by decrypting their output by hand.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using Ixsato.Licence.Common.Utils;
using Ixsato.Licence.Services.Core.Helpers;
using Ixsato.LicenseLT;
using Xunit;

namespace LicenseLT.Tests
{
    public class FileTests : ManagerTestBase
    {
        [Fact]
        public void TokenFile_SavedOverALongerOne_LoadsAndHidesItsText()
        {
            // The long address makes the first file bigger than the second, so leftover bytes
            // would break the load at 335.
            SaveToken(new string('x', 500) + "@b.example");
            SaveToken("short@b.example");

            Assert.Equal("short@b.example", TokenFileV4.Load(Manager.TokenFilePath).Token.UserMail);
            // Only the raw bytes are searched, so this shows the address is not stored as plain
            // UTF-8 text.
            Assert.DoesNotContain("short@b.example", Encoding.UTF8.GetString(File.ReadAllBytes(Manager.TokenFilePath)));
        }

        [Fact]
        public void SerializeCrypt_GivesKeyIvAndTheEncryptedXml()
        {
            var token = new Ixsato.Licence.Services.Models.Token("u1", "a@b.example", new DateTime(2031, 5, 6), true, new byte[] { 1 });
            var xml = new MemoryStream();
            new XmlSerializer(typeof(Ixsato.Licence.Services.Models.Token)).Serialize(xml, token);

            var crypt = (MemoryStream)SerializationUtils.SerializeCrypt(token);
            var bytes = crypt.ToArray();
            var plain = new MemoryStream();
            // The stream is laid out as a 32-byte key, then a 16-byte IV, then the cipher text,
            // which starts at offset 48.
            EncryptionHelper.DecryptStream(new MemoryStream(bytes, 48, bytes.Length - 48), plain, bytes.Take(32).ToArray(), bytes.Skip(32).Take(16).ToArray());

            // The returned stream is rewound, so a caller can read it from the start.
            Assert.Equal(0, crypt.Position);
            Assert.Equal(xml.ToArray(), plain.ToArray().Take((int)xml.Length));
            // Decryption leaves zero bytes after the XML, so readers must stop at the XML's end.
            Assert.All(plain.ToArray().Skip((int)xml.Length), b => Assert.Equal(0, b));
        }

        [Fact]
        public void Encryption_DecryptsWhatItEncrypted()
        {
            var key = Enumerable.Range(0, 32).Select(i => (byte)i).ToArray();
            var iv = Enumerable.Range(0, 16).Select(i => (byte)(i * 3)).ToArray();
            var text = Encoding.UTF8.GetBytes("seventeen bytes!!");
            var cipher = new MemoryStream();
            var plain = new MemoryStream();

            Encryption.EncryptStream(new MemoryStream(text), cipher, key, iv);
            Encryption.DecryptStream(new MemoryStream(cipher.ToArray()), plain, key, iv);

            // The 17 bytes of text fill two 16-byte blocks, so the output is 32 bytes.
            Assert.Equal(32, cipher.Length);
            // 32 decrypted bytes minus the 17 of text leaves 15 trailing zeros.
            Assert.Equal(text.Concat(new byte[15]), plain.ToArray());
        }
    }
}
