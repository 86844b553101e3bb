/*
 * Action kinds; the only member, ResetPassword, is numbered one.
 */
namespace Ixsato.Licence.Database.Enums
{
    public enum ActionType
    {
        ResetPassword = 1
    }
}
