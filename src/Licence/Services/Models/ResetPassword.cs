/*
 * Holds an email address, a reset code and the new password.
 */
namespace Ixsato.Licence.Services.Models
{
    public class ResetPassword
    {
        public string Email { get; set; }

        public string Code { get; set; }

        public string Password { get; set; }
    }
}
