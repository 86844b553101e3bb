/*
 * Converts a date to UTC, treating an unspecified kind as local, and formats it with the
 * round-trip "O" pattern.
 */
using System;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public static class DateTimeHelper
    {
        public static string DateTimeToUTCString(DateTime datetime)
        {
            return datetime.ToUniversalTime().ToString("O");
        }
    }
}
