/*
 * None is set to -1, so Added, Modified and Deleted become 0, 1 and 2.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum UpdateType
    {
        None = -1,

        Added,

        Modified,

        Deleted
    }
}
