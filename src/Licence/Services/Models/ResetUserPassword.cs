/*
 * Holds the id of a target user and the password to set for them.
 */
namespace Ixsato.Licence.Services.Models
{
    public class ResetUserPassword
    {
        public string UserId { get; set; }

        public string Password { get; set; }
    }
}
