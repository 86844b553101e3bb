/*
 * Holds token data: user id and mail, expiry date, an acceptance flag and raw private token bytes;
 * the class is marked Serializable.
 */
using System;

namespace Ixsato.Licence.Services.Models
{
    [Serializable]
    public class Token
    {
        public Token() { }

        public Token(String userId, String userMail, DateTime expirationDate, Boolean isAccepted, Byte[] privateToken)
        {
            this.UserId = userId;
            this.UserMail = userMail;
            this.ExpirationDate = expirationDate;
            this.IsAccepted = isAccepted;
            // Stores the caller's array itself rather than a copy, so later changes to that array
            // show through this token.
            this.PrivateToken = privateToken;
        }

        public String UserId { get; set; }

        public String UserMail { get; set; }

        public DateTime ExpirationDate { get; set; }

        public Boolean IsAccepted { get; set; }

        public Byte[] PrivateToken { get; set; }
    }
}
