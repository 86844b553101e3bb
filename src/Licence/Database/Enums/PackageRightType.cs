/*
 * Package rights numbered one to seven; only Administration carries the Administration attribute.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum PackageRightType
    {
        [Administration()]
        Administration = 1,

        Read = 2,
        Edit = 3,
        Delete = 4,
        CreateOrders = 5,
        ManageOrders = 6,
        ManageApplications = 7
    }
}
