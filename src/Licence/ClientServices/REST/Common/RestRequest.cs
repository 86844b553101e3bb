/*
 * Builds and sends one REST call to a fixed host through a fluent builder. The builder sets the
 * verb, route, headers, query parameters and body, and then ExecuteAsync or Execute sends the
 * request. The URL is built from those parts, sent through the IHttpClient method matching the
 * verb, and the reply becomes a T on success or an ApiException on an error status. Transport
 * failures surfacing as HttpRequestException become ApiRequestException. Headers go onto the
 * client's DefaultRequestHeaders, so they apply to every call made through that client. Dispose
 * releases the client.
 */
using Ixsato.Licence.ClientServices.REST.Common.Exceptions;
using Ixsato.Licence.ClientServices.REST.Common.Extensions;
using Ixsato.Licence.Services.Exceptions;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public class RestRequest : IDisposable
    {
        private const string MIMETYPE_APPLICATION_OCTET_STREAM = "application/octet-stream";
        private const string MIMETYPE_APPLICATION_JSON = "application/json";
        public HttpVerbs Verb { get; private set; }
        public string Route { get; private set; }
        /// <summary>
        /// Editing this dictionary directly does not reach Client.DefaultRequestHeaders; only
        /// AddHeader and ClearHeaders keep the two in step.
        /// </summary>
        public Dictionary<string, string> Headers => _headers;
        public Dictionary<string, string[]> QueryParameters => _queryParameters;
        public HttpContent Body { get; private set; }
        public string Hostname { get; }
        /// <summary>
        /// The client is made on first use and picks up the Timeout current at that moment. A
        /// Timeout of 0 at that point leaves HttpClient's own default.
        /// </summary>
        public IHttpClient Client => _client ?? (_client = Timeout > 0 ? new RestHttpClient { Timeout = TimeSpan.FromSeconds(Timeout) } : new RestHttpClient());
        /// <summary>
        /// Stays null until Client is first read, unless a client was passed to the constructor.
        /// </summary>
        private IHttpClient _client;
        private readonly Dictionary<string, string> _headers = new Dictionary<string, string>();
        private readonly Dictionary<string, string[]> _queryParameters = new Dictionary<string, string[]>();
        /// <summary>
        /// Only "#" is rewritten in the host and route, after Uri.EscapeUriString, because that call
        /// leaves "#" as is and the server would then read the rest of the address as a fragment.
        /// </summary>
        private Dictionary<string, string> _escapes = new Dictionary<string, string>
        {
            { "#","%23" }
        };
        private int _timeout;

        /// <summary>
        /// Value is in seconds. Before the client exists, the value is only stored and read when
        /// Client builds it. After that, every change, including 0, is pushed as
        /// TimeSpan.FromSeconds(value).
        /// </summary>
        public int Timeout
        {
            get => _timeout;
            set
            {
                if (_timeout != value)
                {
                    _timeout = value;
                    if (_client != null)
                    {
                        _client.Timeout = TimeSpan.FromSeconds(value);
                    }
                }
            }
        }

        /// <summary>
        /// When client is null, one is built lazily by Client. A passed-in client is disposed by
        /// Dispose as well, so this object takes ownership of it.
        /// </summary>
        public RestRequest(string hostname, IHttpClient client = null)
        {
            Hostname = hostname;
            _client = client;
        }

        public RestRequest AddHeader(string key, string value)
        {
            // The dictionary is filled first, so a duplicate key throws ArgumentException before
            // the client is touched. Reading Client here also creates the client if it does not
            // exist yet.
            _headers.Add(key, value);
            Client.DefaultRequestHeaders.Add(key, value);
            return this;
        }

        public RestRequest AddHeader(string key, object value)
        {
            // The value is JSON-serialized, so a string typed as object gets quoted: abc is sent
            // as "abc" with the quotes included.
            return AddHeader(key, JsonConvert.SerializeObject(value));
        }

        public RestRequest ClearHeaders()
        {
            _headers.Clear();
            Client.DefaultRequestHeaders.Clear();
            return this;
        }
        
        public RestRequest SetBody(HttpContent content)
        {
            Body = content;
            return this;
        }

        /// <summary>
        /// A null body returns early and keeps any Body set before, rather than clearing it.
        /// </summary>
        public RestRequest SetBody(object body)
        {
            if (body == null)
            {
                return this;
            }
            return SetBody(JsonConvert.SerializeObject(body), MIMETYPE_APPLICATION_JSON);
        }

        /// <summary>
        /// A string is sent as-is, not serialized, encoded as UTF-8 with the given media type.
        /// </summary>
        public RestRequest SetBody(string body, string mediatype = MIMETYPE_APPLICATION_JSON)
        {
            return SetBody(new StringContent(body, Encoding.UTF8, mediatype));
        }

        public RestRequest SetVerb(HttpVerbs verb)
        {
            Verb = verb;
            return this;
        }

        public RestRequest SetRoute(string route)
        {
            Route = route;
            return this;
        }

        /// <summary>
        /// Adds to parameters from earlier calls, and a key already present throws
        /// ArgumentException. Null values are skipped, so that parameter is left out of the URL.
        /// Only arrays are expanded; other collections, such as a List&lt;T&gt;, go through
        /// ToString like any object.
        /// </summary>
        public RestRequest SetQueryParameters(Dictionary<string, object> queryParameters)
        {
            if (queryParameters == null)
            {
                return this;
            }

            foreach (var queryParameter in queryParameters)
            {
                if (queryParameter.Value == null)
                {
                    continue;
                }

                string[] values;

                if (queryParameter.Value.GetType().IsArray)
                {
                    values = ((IEnumerable)queryParameter.Value).Cast<object>()
                                                                .Select(x =>
                                                                {
                                                                    if (x.GetType().IsEnum)
                                                                    {
                                                                        // A boxed enum is unboxed straight to int, so it
                                                                        // must have int as its underlying type. An enum
                                                                        // member whose value is 2 is sent as "2", not as its
                                                                        // name.
                                                                        return ((int)x).ToString();
                                                                    }
                                                                    return x.ToString();
                                                                })
                                                                .ToArray();
                }
                else if (queryParameter.Value.GetType().IsEnum)
                {
                    values = new[] {
                        ((int)queryParameter.Value).ToString()
                    };
                }
                else
                {
                    values = new[] {
                        queryParameter.Value.ToString()
                    };
                }
                QueryParameters.Add(queryParameter.Key, values);
            }

            return this;
        }

        public async Task<T> ExecuteAsync<T>()
        {
            HttpResponseMessage response = null;
            // The URL is built outside the try, so errors raised while building it are not
            // wrapped.
            var url = _computeUrl();
            
            try
            {
                switch (Verb)
                {
                    case HttpVerbs.Get:
                        // GET and DELETE send no body; any Body set on the request is used only by
                        // POST and PUT.
                        response = await Client.GetAsync(url);
                        break;

                    case HttpVerbs.Post:
                        response = await Client.PostAsync(url, Body);
                        break;

                    case HttpVerbs.Put:
                        response = await Client.PutAsync(url, Body);
                        break;

                    case HttpVerbs.Delete:
                        response = await Client.DeleteAsync(url);
                        break;
                }

                // An ApiException for an error status comes from here and is not caught below,
                // since it is not an HttpRequestException.
                return await _getResponseResult<T>(response);
            }
            catch (HttpRequestException httpException)
            {
                // Only HttpRequestException is wrapped. Other exceptions, such as a cancellation
                // on timeout, propagate unchanged.
                if (httpException.InnerException is WebException webException)
                {
                    throw new ApiRequestException(webException.Status, webException);
                }

                // UnknownError is not listed in ApiRequestException's mapping, so it gets the
                // generic unknown message.
                throw new ApiRequestException(WebExceptionStatus.UnknownError, httpException);
            }
        }
        /// <summary>
        /// Blocks the caller, and WaitCompleted makes failures surface as the original exception
        /// rather than an AggregateException.
        /// </summary>
        public T Execute<T>()
            => Task.Run(async () => await ExecuteAsync<T>()).WaitCompleted().Result;

        private string _computeUrl()
        {
            StringBuilder sb = new StringBuilder(Hostname);

            if (Route != null)
            {
                sb.Append($"/{Route}");
            }

            // Each query key and value is escaped on its own below, so "&", "=" and "+" in a value
            // stay part of it.
            sb = new StringBuilder(_escapeSpecialCharacters(Uri.EscapeUriString(sb.ToString())));

            // With no query parameters, no "?" is appended.
            if (QueryParameters.Count > 0)
            {
                sb.Append("?");

                var isFirst = true;

                foreach (var queryParameter in QueryParameters)
                {
                    if (isFirst)
                    {
                        isFirst = false;
                    }
                    else
                    {
                        sb.Append("&");
                    }

                    var isFirstValue = true;
                    foreach (var value in queryParameter.Value)
                    {
                        if (isFirstValue)
                        {
                            isFirstValue = false;
                        }
                        else
                        {
                            sb.Append("&");
                        }
                        sb.Append($"{Uri.EscapeDataString(queryParameter.Key)}={Uri.EscapeDataString(value)}");
                    }
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// When T is byte[], the body is returned raw. Any other T is read as text and parsed as
        /// JSON, so a string result must arrive as a JSON string literal.
        /// </summary>
        private async Task<T> _getResponseResult<T>(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                if (typeof(T) == typeof(byte[]))
                {
                    var rawBytes = await response.Content.ReadAsByteArrayAsync();
                    return (T)(object)rawBytes;
                }

                var resultContent = await response.Content.ReadAsStringAsync();

                return JsonConvert.DeserializeObject<T>(resultContent);
            }

            throw _getException(response);
        }

        private string[] _escapeSpecialCharacters(string[] values)
        {
            return values.Select(x => _escapeSpecialCharacters(x)).ToArray();
        }

        private string _escapeSpecialCharacters(string value)
        {
            foreach (var escape in _escapes)
            {
                value = value.Replace(escape.Key, escape.Value);
            }
            return value;
        }

        private ApiException _getException(HttpResponseMessage response)
        {
            // Reads the body by blocking on .Result inside the async flow.
            var content = response.Content.ReadAsStringAsync().Result;

            // An empty body or "{}" carries no error details, so the exception is built from the
            // status code and reason phrase.
            if (string.IsNullOrWhiteSpace(content) || content.Equals("{}"))
            {
                return ApiException.Default(response.StatusCode, response.ReasonPhrase);
            }

            try
            {
                var serverResponse = JsonConvert.DeserializeObject<ApiServerResponseException>(content);

                // Any other code throws InvalidOperationException. That exception, malformed JSON
                // and a missing Error object all end in the catch below, which returns a default
                // exception carrying the raw body.
                switch (serverResponse.Error.Code)
                {
                    case "ApiResponseException":
                        return ApiException.FromResponse(JsonConvert.DeserializeObject<ApiResponseException>(serverResponse.Error.InnerError));

                    case "UnsupportedApiVersion":
                        return ApiBadRequestException.UnsupportedApiVersion();

                    default:
                        throw new InvalidOperationException();
                }
            }
            catch (Exception ex) when (!(ex is ApiException))
            {
                return ApiException.Default(response.StatusCode, content);
            }
        }
        public void Dispose()
        {
            // Uses the field rather than Client, so disposing never creates a client that was
            // never used.
            _client?.Dispose();
        }
    }
}
