/*
 * Holds the email address for a forgotten-password request.
 */
namespace Ixsato.Licence.Services.Models
{
    public class ForgotPassword
    {
        public string Email { get; set; }
    }
}
