/*
 * Adds only a type parameter to ClientBase and forwards the options, route base and HTTP client to
 * its constructor unchanged.
 */
using Ixsato.Licence.ClientServices.REST.Common;

namespace Ixsato.Licence.ClientServices.REST
{
    abstract class EntityRightClientBase<TRightEnum> : ClientBase
    {
        protected EntityRightClientBase(RestApiServiceOptions options, string routeBase, IHttpClient httpClient = null) : base(options, routeBase, httpClient) { }
    }
}
