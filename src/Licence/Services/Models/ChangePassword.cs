/*
 * Holds a current password and a new password as plain strings.
 */
namespace Ixsato.Licence.Services.Models
{
    public class ChangePassword
    {
        public string OldPassword { get; set; }

        public string NewPassword { get; set; }
    }
}
