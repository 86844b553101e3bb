/*
 * Holds a user's language code as a plain string.
 */
namespace Ixsato.Licence.Services.Models
{
    public class UserSettings
    {
        public string LanguageCode { get; set; }
    }
}
