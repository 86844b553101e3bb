/*
 * Holds a new user's email address and their UserSettings.
 */
namespace Ixsato.Licence.Services.Models
{
    public class CreateUserInfo
    {
        public string Email { get; set; }

        public UserSettings Settings { get; set; }
    }
}
