/*
 * Right kinds; the single member, Administration, carries the Administration attribute.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum RightType
    {
        [Administration()]
        Administration = 1
    }
}
