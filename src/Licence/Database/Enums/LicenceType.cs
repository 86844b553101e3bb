/*
 * Licence kinds as bit flags; Single | Share combines to 3.
 */
using System;

namespace Ixsato.Licence.Database.Enums
{
    [Flags]
    public enum LicenceType
    {
        None = 0,
        Single = 1,
        Share = 2,
        StandAlone = 4
    }
}
