/*
 * Runs RestRequest against FakeHttpClient to check how error bodies become typed exceptions and
 * how transport failures are wrapped. It also checks how query parameters are encoded, which
 * timeout a default client keeps, and how the service host is read from the environment variable.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.ClientServices.REST.Common.Exceptions;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Services.Exceptions;
using Xunit;

namespace LicenseLT.Tests
{
    public class RestRequestTests : ManagerTestBase
    {
        /// <summary>
        /// Separate from Manager.Requests, because these requests bypass the manager.
        /// </summary>
        private readonly List<HttpRequestMessage> _requests = new List<HttpRequestMessage>();

        /// <summary>
        /// Each call builds a GET request on the route "r" and returns what the given function
        /// answers.
        /// </summary>
        private Task<object> Execute(Func<HttpRequestMessage, HttpResponseMessage> answer) =>
            new RestRequest("http://h.example", new FakeHttpClient(_requests, answer)).SetVerb(HttpVerbs.Get).SetRoute("r").ExecuteAsync<object>();

        [Fact]
        public async Task ServiceError_IsBuiltByTheFactoryOfItsType()
        {
            // The inner error's own Message is replaced, and type 601 selects the internal server
            // error exception.
            var body = FakeHttpClient.ServiceError("ApiResponseException", "{\"Message\":\"ignored\",\"StatusCode\":500,\"Type\":601,\"Datas\":{\"method\":\"Get\",\"description\":\"disk full\"}}");

            var e = await Assert.ThrowsAsync<ApiInternalServerErrorException>(() => Execute(r => FakeHttpClient.Answer(HttpStatusCode.InternalServerError, body)));

            Assert.Equal(ExceptionType.InternalServerErrorException_MethodError, e.ExceptionType);
            Assert.StartsWith("Une erreur est survenue.", e.Message);
            // The description from the Datas field is appended after a blank line.
            Assert.EndsWith("\n\ndisk full", e.Message);
        }

        [Fact]
        public async Task UnsupportedApiVersion_IsABadRequest()
        {
            // The code alone, with no inner error, is enough to pick the exception type and its
            // text.
            var e = await Assert.ThrowsAsync<ApiBadRequestException>(() => Execute(r => FakeHttpClient.Answer(HttpStatusCode.BadRequest, FakeHttpClient.ServiceError("UnsupportedApiVersion"))));

            Assert.Equal(ExceptionType.BadRequestException_UnsupportedApiVersion, e.ExceptionType);
            Assert.Equal("Version d'API non prise en charge", e.Message);
        }

        [Fact]
        public async Task EmptyErrorBody_GivesTheDefaultOfTheStatus()
        {
            // With an empty body the status alone decides the type, here 400, and the message is
            // the status name.
            var e = await Assert.ThrowsAsync<ApiBadRequestException>(() => Execute(r => FakeHttpClient.Answer(HttpStatusCode.BadRequest, "")));

            Assert.Equal(ExceptionType.BadRequestException_Default, e.ExceptionType);
            Assert.Equal("Bad Request", e.Message);
        }

        [Theory]
        [InlineData("{\"Error\":{\"Code\":\"Other\"}}")]
        [InlineData("<html>gateway down</html>")]
        public async Task UnknownErrorBody_IsKeptAsTheMessage(string body)
        {
            // An unrecognised code or a non-JSON body is kept verbatim as the message.
            var e = await Assert.ThrowsAnyAsync<ApiException>(() => Execute(r => FakeHttpClient.Answer(HttpStatusCode.NotFound, body)));

            Assert.Equal(body, e.Message);
        }

        [Theory]
        [InlineData(WebExceptionStatus.ConnectFailure, "Unable to connect to the remote server")]
        [InlineData(null, "Error occurred")]
        public async Task TransportFailure_IsAnApiRequestException(WebExceptionStatus? status, string message)
        {
            // The WebException's status is used when there is one; otherwise the status is
            // UnknownError and the message generic.
            var cause = status == null ? new HttpRequestException("down") : new HttpRequestException("down", new WebException("down", status.Value));

            var e = await Assert.ThrowsAsync<ApiRequestException>(() => Execute(r => throw cause));

            Assert.Equal(status ?? WebExceptionStatus.UnknownError, e.Status);
            Assert.Equal(message, e.Message);
        }

        [Fact]
        public async Task QueryParameters_RepeatArraysSendEnumsAsIntsSkipNullsAndEscapeEachValue()
        {
            // The body "null" lets the request succeed, so the URL can be inspected.
            var request = new RestRequest("http://h.example", new FakeHttpClient(_requests, r => FakeHttpClient.Answer(HttpStatusCode.OK, "null")))
                .SetVerb(HttpVerbs.Get)
                .SetRoute("api/v2.0/licences")
                .SetQueryParameters(new Dictionary<string, object> { { "id", new[] { 1, 2 } }, { "type", LicenceType.Share }, { "skip", null }, { "q", "a#b&c=d+e" } });

            await request.ExecuteAsync<object>();

            // The array {1,2} becomes id=1&id=2, the enum Share becomes 2, the null value is
            // dropped, and each reserved character in q is escaped.
            Assert.Equal("http://h.example/api/v2.0/licences?id=1&id=2&type=2&q=a%23b%26c%3Dd%2Be", _requests[0].RequestUri.OriginalString);
        }

        [Fact]
        public void DefaultClient_MadeBeforeTheTimeoutIsSet_KeepsHttpClientsTimeout()
        {
            // Without a client argument a default one is made; adding a header before any timeout
            // is set leaves it at HttpClient's own default.
            using (var request = new RestRequest("http://h.example").AddHeader("Token", "t"))
            {
                Assert.Equal(TimeSpan.FromSeconds(100), request.Client.Timeout);
            }
        }

        [Theory]
        [InlineData(null, DefaultHost)]
        [InlineData(" \"\thttp://h.example \"\n", "http://h.example")]
        public async Task ServiceHost_ComesFromTheVariable(string variable, string host)
        {
            // A null value removes the variable.
            Environment.SetEnvironmentVariable("IXSATO_LICENSE_HOSTNAME", variable);

            // The request is refused by the manager's fake service; only its URL is checked.
            await Assert.ThrowsAnyAsync<ApiException>(() => Manager.CreateUser("a@b.example"));

            // Surrounding quotes and whitespace in the variable are trimmed before it is used as
            // the host.
            Assert.Equal(host + "/api/v2.0/users", Manager.Requests[0].RequestUri.ToString());
        }
    }
}
