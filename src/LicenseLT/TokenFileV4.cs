/*
 * Encrypted token file holding the server token, its type and a connection state. TokenState is
 * Disconnected unless set otherwise, and CreateTokenFile sets it to Connected before saving.
 */
using Ixsato.Licence.Common.Licence;
using Ixsato.Licence.Services.Models;

namespace Ixsato.LicenseLT
{
    public class TokenFileV4 : EncryptedFile
    {
        public TokenFileV4()
        {
        }

        public TokenType TokenType { get; set; }

        public Token Token { get;set; }
        public TokenState TokenState { get; set; } = TokenState.Disconnected;

        public static TokenFileV4 Load(string fileName)
        {
            return Load<TokenFileV4>(fileName);
        }
    }
}
