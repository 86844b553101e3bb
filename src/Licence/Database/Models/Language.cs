/*
 * Plain data holder for a language's display name and code.
 */
namespace Ixsato.Licence.Database.Models
{
    public class Language : IServiceModel
    {
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
