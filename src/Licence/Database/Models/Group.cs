/*
 * Tree node for groups: each group refers to an organization and may hold child groups.
 */
namespace Ixsato.Licence.Database.Models
{
    public class Group : IServiceModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int OrganizationId { get; set; }
        public Group[] Children { get; set; }

        public Organization Organization { get; set; }
    }
}
