/*
 * Declares an interface that exposes only a read-only message text.
 */
using System.Xml.Serialization;

namespace Ixsato.Licence.Common.Exceptions
{
    public interface IException
    {
        string Message { get; }
    }
}
