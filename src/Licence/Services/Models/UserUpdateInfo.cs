/*
 * Holds the id of the user to update and that user's new UserSettings.
 */
namespace Ixsato.Licence.Services.Models
{
    public class UserUpdateInfo
    {
        public string TargetUserId { get; set; }

        public UserSettings Settings { get; set; }
    }
}
