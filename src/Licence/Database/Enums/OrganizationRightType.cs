/*
 * Organization rights from one; only Administration carries the Administration attribute.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum OrganizationRightType
    {
        [Administration()]
        Administration = 1,

        CreatePackage = 2,
        CreateApplication = 3
    }
}
