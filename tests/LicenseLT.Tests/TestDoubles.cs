/*
 * Supplies the test doubles the other test classes share. FakeHttpClient records every request
 * into a caller's list and answers through a function, with helpers that build the service's error
 * bodies. TestLicenseManager plugs that client in with a refusing answer and fixed application
 * values. ManagerTestBase gives each test a fresh manager and removes the token file, licence file
 * and host variable before and after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Services.Exceptions;
using Ixsato.LicenseLT;
using Newtonsoft.Json;
using Xunit;

// The tests share the token and licence file paths and the host variable.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LicenseLT.Tests
{
    /// <summary>
    /// Records each request and answers it as the given function says.
    /// </summary>
    public class FakeHttpClient : IHttpClient
    {
        /// <summary>
        /// The list is the caller's, so a test can inspect it after the client has gone.
        /// </summary>
        private readonly List<HttpRequestMessage> _requests;
        private readonly Func<HttpRequestMessage, HttpResponseMessage> _answer;

        public FakeHttpClient(List<HttpRequestMessage> requests, Func<HttpRequestMessage, HttpResponseMessage> answer)
        {
            _requests = requests;
            _answer = answer;
        }

        /// <summary>
        /// The headers come from a throwaway request message, giving a usable header collection
        /// without a real HttpClient.
        /// </summary>
        public HttpRequestHeaders DefaultRequestHeaders { get; } = new HttpRequestMessage().Headers;
        /// <summary>
        /// Stored only; no call here waits on it.
        /// </summary>
        public TimeSpan Timeout { get; set; }

        public Task<HttpResponseMessage> GetAsync(string requestUri) => Send(HttpMethod.Get, requestUri, null);
        public Task<HttpResponseMessage> PostAsync(string requestUri, HttpContent content) => Send(HttpMethod.Post, requestUri, content);
        public Task<HttpResponseMessage> PutAsync(string requestUri, HttpContent content) => Send(HttpMethod.Put, requestUri, content);
        public Task<HttpResponseMessage> DeleteAsync(string requestUri) => Send(HttpMethod.Delete, requestUri, null);
        public void Dispose() { }

        private Task<HttpResponseMessage> Send(HttpMethod method, string requestUri, HttpContent content)
        {
            var request = new HttpRequestMessage(method, requestUri) { Content = content };
            // Default headers are copied onto every recorded request so tests can read them, as
            // the Token header test does.
            foreach (var header in DefaultRequestHeaders) request.Headers.TryAddWithoutValidation(header.Key, header.Value);
            _requests.Add(request);
            // Send is not async, so an exception thrown by the answer function escapes from the
            // call itself rather than from a faulted task.
            return Task.FromResult(_answer(request));
        }

        /// <summary>
        /// Any status can be paired with the body, which is sent as UTF-8 JSON.
        /// </summary>
        public static HttpResponseMessage Answer(HttpStatusCode status, string body) =>
            new HttpResponseMessage(status) { Content = new StringContent(body, Encoding.UTF8, "application/json") };

        public const string RefusalMessage = "Credentials refused";

        /// <summary>
        /// The service's refusal: 401 and its error body, type 202 (credentials error).
        /// </summary>
        public static HttpResponseMessage Refuse(HttpRequestMessage request)
        {
            var refusal = new ApiResponseException { Message = RefusalMessage, StatusCode = HttpStatusCode.Unauthorized, Type = ExceptionType.UnauthorizedException_CredentialsError };
            // The serialized exception goes in as the inner error, which the client reads back to
            // get RefusalMessage and the credentials error type.
            return Answer(HttpStatusCode.Unauthorized, ServiceError("ApiResponseException", JsonConvert.SerializeObject(refusal)));
        }

        /// <summary>
        /// The service's error body with the given code and inner error.
        /// </summary>
        public static string ServiceError(string code, string innerError = null) =>
            JsonConvert.SerializeObject(new ApiServerResponseException { Error = new ApiServerErrorException { Code = code, InnerError = innerError } });
    }

    /// <summary>
    /// An application's licence manager whose service is the fake client above.
    /// </summary>
    public class TestLicenseManager : LicenseManagerBase
    {
        /// <summary>
        /// Every client returned by GetHttpClient adds to this one list, so it sees all the
        /// manager's requests.
        /// </summary>
        public List<HttpRequestMessage> Requests { get; } = new List<HttpRequestMessage>();
        /// <summary>
        /// By default the licence file is rejected; tests replace this to control validation.
        /// </summary>
        public Func<bool> Check { get; set; } = () => false;

        public override int AppId => 11;
        public override string Title => "Test";
        /// <summary>
        /// Each read makes a new client with the refusing answer.
        /// </summary>
        public override IHttpClient GetHttpClient => new FakeHttpClient(Requests, FakeHttpClient.Refuse);
        public override string GetHardwareId() => "HW-1";
        public override bool ValidateLicenseFile() => Check();
        public override int GetFeatureCode() => 7;
        public override DateTime GetLicenseExpirationDate() => new DateTime(2030, 1, 2);
        public override DateTime GetLicenseOfflineExpirationDate() => new DateTime(2029, 3, 4);
    }

    /// <summary>
    /// Starts and ends each test without token file, licence file or host variable.
    /// </summary>
    public abstract class ManagerTestBase : IDisposable
    {
        /// <summary>
        /// The host the requests use when the variable is unset.
        /// </summary>
        public const string DefaultHost = "https://licensing-services.example";

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own manager and
        /// request list.
        /// </summary>
        protected readonly TestLicenseManager Manager = new TestLicenseManager();

        /// <summary>
        /// Cleaning up first removes files and a variable left behind by an earlier run that did
        /// not finish.
        /// </summary>
        protected ManagerTestBase() => Dispose();

        /// <summary>
        /// The expiry date is fixed so tests can compare it.
        /// </summary>
        protected void SaveToken(string userMail = "saved@b.example") =>
            new TokenFileV4 { Token = new Ixsato.Licence.Services.Models.Token("u1", userMail, new DateTime(2031, 5, 6), true, new byte[] { 1, 2, 3 }) }.Save(Manager.TokenFilePath);

        public void Dispose()
        {
            File.Delete(Manager.TokenFilePath);
            File.Delete(Manager.LicenseFilePath);
            // Removing the variable returns later tests to the default host.
            Environment.SetEnvironmentVariable("IXSATO_LICENSE_HOSTNAME", null);
        }
    }
}
