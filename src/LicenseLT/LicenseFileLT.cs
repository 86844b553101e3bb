/*
 * Encrypted file holding a user id and raw licence bytes, saved and loaded through the
 * EncryptedFile layout.
 */
namespace Ixsato.LicenseLT
{
    public class LicenseFileLT : EncryptedFile
    {
        public LicenseFileLT()
        {
        }

        public string UserId { get; set; }
        public byte[] LicenceBuffer { get; set; }

        public static LicenseFileLT Load(string fileName)
        {
            return Load<LicenseFileLT>(fileName);
        }
    }
}
