/*
 * Application rights numbered one to six; only Administration carries the Administration
 * attribute.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum ApplicationRightType
    {
        [Administration()]
        Administration = 1,

        Read = 2,
        Edit = 3,
        Delete = 4,
        AssociateToPackage = 5,
        AssemblyProtection = 6
    }
}
