/*
 * Adapts HttpClient to the IHttpClient interface through explicit implementations that forward
 * each member to the inherited HttpClient member of the same name. Because the implementations are
 * explicit, they are reached only through an IHttpClient reference, and the class can be passed
 * wherever the clients accept an injected HTTP client.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public class RestHttpClient : HttpClient, IHttpClient
    {
        HttpRequestHeaders IHttpClient.DefaultRequestHeaders => DefaultRequestHeaders;
        Task<HttpResponseMessage> IHttpClient.GetAsync(string requestUri)
        {
            return GetAsync(requestUri);
        }

        Task<HttpResponseMessage> IHttpClient.PostAsync(string requestUri, HttpContent content)
        {
            return PostAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.PutAsync(string requestUri, HttpContent content)
        {
            return PutAsync(requestUri, content);
        }

        Task<HttpResponseMessage> IHttpClient.DeleteAsync(string requestUri)
        {
            return DeleteAsync(requestUri);
        }

        TimeSpan IHttpClient.Timeout { get => Timeout; set => Timeout = value; }
    }
}
