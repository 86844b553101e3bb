/*
 * Declares an HTTP verb enum and a disposable client interface whose header, timeout and four
 * request members match those of System.Net.Http.HttpClient, with one request method per verb.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace Ixsato.Licence.ClientServices.REST.Common
{
    public enum HttpVerbs
    {
        Get,
        Post,
        Put,
        Delete
    }

    /// <summary>
    /// Inherits IDisposable, so whoever holds an implementation must dispose it.
    /// </summary>
    public interface IHttpClient : IDisposable
    {
        HttpRequestHeaders DefaultRequestHeaders { get; }
        Task<HttpResponseMessage> GetAsync(string requestUri);
        Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content);
        Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content);
        Task<HttpResponseMessage> DeleteAsync(string requestUri);
        System.TimeSpan Timeout { get; set; }
    }
}
