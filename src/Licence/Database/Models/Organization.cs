/*
 * Plain data holder that pairs an organization id with its name.
 */
namespace Ixsato.Licence.Database.Models
{
    public class Organization : IServiceModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
