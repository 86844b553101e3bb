/*
 * Base for the REST clients that turns each protected helper call into one fresh RestRequest,
 * setting verb, route, optional query parameters, an optional Token header and an optional body in
 * that order before execution. Routes are built as api/v{version}/{routeBase}, with the version
 * read from the concrete subclass's ApiVersion attribute and a per-call route appended after a
 * slash. Hostname and timeout come from the options object kept at construction, and the optional
 * injected HTTP client is handed to every request. Every helper disposes its request with using,
 * and the async helpers await inside that block.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public abstract class ClientBase : IDisposable
    {
        /// <summary>
        /// Null unless a client was injected; passed unchanged to each request and never disposed
        /// by this class.
        /// </summary>
        private IHttpClient _httpClient;

        /// <summary>
        /// Read from the options on each request rather than copied, so later changes to the
        /// options object reach new requests.
        /// </summary>
        public string Hostname => _options.Hostname;

        private RestApiServiceOptions _options;
        public string RouteBase { get; }

        protected ClientBase(RestApiServiceOptions options, string routeBase, IHttpClient httpClient = null)
        {
            _options = options;
            // GetType() is the concrete subclass, not ClientBase: for LicencesClient,
            // [ApiVersion("2.0")] and routeBase "licences" give "api/v2.0/licences"; a subclass
            // without the attribute gets "api/v1.0/..." instead.
            RouteBase = $"api/v{ApiVersionAttribute.GetVersion(GetType())}/{routeBase}";
            _httpClient = httpClient;
        }

        protected T ApiGet<T>(Dictionary<string, object> queryParameters = null, string route = null) 
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Get)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .Execute<T>();
            }
        }

        /// <summary>
        /// Token overloads add the token under the header name Token, after the query parameters
        /// and before any body.
        /// </summary>
        protected T ApiGet<T>(Services.Models.Token token, Dictionary<string, object> queryParameters = null, string route = null) 
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Get)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .Execute<T>();
            }
        }

        protected T ApiPost<T>(object body, string route = null) 
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Post)
                    .SetRoute(_computeRoute(route))
                    .SetBody(body)
                    .Execute<T>();
            }
        }

        /// <summary>
        /// The route comes last here, after the query parameters, so callers pass it by name or in
        /// fourth position.
        /// </summary>
        protected T ApiPost<T>(Services.Models.Token token, object body, Dictionary<string, object> queryParameters = null, string route = null) 
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Post)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .SetBody(body)
                    .Execute<T>();
            }
        }

        /// <summary>
        /// PUT mirrors POST: either a body alone, or a token with query parameters and a body.
        /// </summary>
        protected T ApiPut<T>(object body, string route = null) 
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Put)
                    .SetRoute(_computeRoute(route))
                    .SetBody(body)
                    .Execute<T>();
            }
        }

        protected T ApiPut<T>(Services.Models.Token token, object body, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Put)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .SetBody(body)
                    .Execute<T>();
            }
        }

        /// <summary>
        /// DELETE is offered only with a token and never sends a body.
        /// </summary>
        protected T ApiDelete<T>(Services.Models.Token token, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return request.SetVerb(HttpVerbs.Delete)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .Execute<T>();
            }
        }


        /// <summary>
        /// Async forms mirror the synchronous ones but call ExecuteAsync; awaiting inside using
        /// keeps the request alive until the response has been read.
        /// </summary>
        protected async Task<T> ApiGetAsync<T>(Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Get)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .ExecuteAsync<T>();
            }
        }

        protected async Task<T> ApiGetAsync<T>(Services.Models.Token token, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Get)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .ExecuteAsync<T>();
            }
        }

        /// <summary>
        /// The body may be omitted, which gives a POST without payload to the chosen route.
        /// </summary>
        protected async Task<T> ApiPostAsync<T>(object body = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Post)
                    .SetRoute(_computeRoute(route))
                    .SetBody(body)
                    .ExecuteAsync<T>();
            }
        }

        protected async Task<T> ApiPostAsync<T>(Services.Models.Token token, object body = null, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Post)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .SetBody(body)
                    .ExecuteAsync<T>();
            }
        }

        protected async Task<T> ApiPutAsync<T>(object body, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Put)
                    .SetRoute(_computeRoute(route))
                    .SetBody(body)
                    .ExecuteAsync<T>();
            }
        }

        protected async Task<T> ApiPutAsync<T>(Services.Models.Token token, object body, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Put)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .SetBody(body)
                    .ExecuteAsync<T>();
            }
        }

        protected async Task<T> ApiDeleteAsync<T>(Services.Models.Token token, Dictionary<string, object> queryParameters = null, string route = null)
        {
            using (var request = _initRestRequest())
            {
                return await request.SetVerb(HttpVerbs.Delete)
                    .SetRoute(_computeRoute(route))
                    .SetQueryParameters(queryParameters)
                    .AddHeader("Token", token)
                    .ExecuteAsync<T>();
            }
        }

        /// <summary>
        /// Nothing to release: requests are disposed per call and the injected HTTP client is left
        /// to whoever supplied it.
        /// </summary>
        public void Dispose() {}

        /// <summary>
        /// A null or empty route returns RouteBase alone, while "file" turns "api/v2.0/licences"
        /// into "api/v2.0/licences/file". No slash trimming is done, so a route starting with "/"
        /// yields a double slash.
        /// </summary>
        private string _computeRoute(string route)
        {
            return string.IsNullOrEmpty(route) ? RouteBase : string.Join("/", RouteBase, route);
        }

        /// <summary>
        /// Builds a new request per call from the current Hostname, the injected HTTP client
        /// (possibly null) and the options' ConnectionTimeout.
        /// </summary>
        RestRequest _initRestRequest()
        {
            return new RestRequest(Hostname, _httpClient) { Timeout = _options.ConnectionTimeout };
        }
    }
}
