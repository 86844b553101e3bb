/*
 * Parameterless marker attribute that carries no data; only its presence can be detected.
 */
using System;

namespace Ixsato.Licence.Database.Enums
{
    class AdministrationAttribute : Attribute
    {
        public AdministrationAttribute() { }
    }
}
