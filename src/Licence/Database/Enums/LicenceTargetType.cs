/*
 * Licence target kinds; no member is zero, so the default is unnamed.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum LicenceTargetType
    {
        User = 1,
        Hardware = 2
    }
}
