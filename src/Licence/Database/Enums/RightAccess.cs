using System;

namespace Ixsato.Licence.Database.Enums
{
    /// <summary>
    /// These are flags, so states can combine; for example Denied | Inherited is 5.
    /// </summary>
    [Flags]
    public enum RightAccess
    {
        None = 0,

        Denied = 1,

        Allowed = 2,

        /// <summary>
        /// Hérite de ses droits par rapport à son groupe
        /// </summary>
        Inherited = 4,
    }
}
