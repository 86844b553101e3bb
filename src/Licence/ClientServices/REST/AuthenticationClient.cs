/*
 * Calls the authentication endpoints under api/v2.0/authentication, a version set by the class
 * attribute. Login posts the credentials as the body and returns a token, while logout and
 * validation send the token as a header on GET requests.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common;

namespace Ixsato.Licence.ClientServices.REST
{
    [ApiVersion("2.0")]
    class AuthenticationClient : ClientBase
    {
        public AuthenticationClient(IHttpClient httpClient = null) : base(ApiConfiguration.Options, "authentication", httpClient){ }

        public async Task<Services.Models.Token> LoginAsync(Services.Models.Authenticate authenticate)
        {
            return await ApiPostAsync<Services.Models.Token>(authenticate, "login");
        }

        public async Task LogoutAsync(Services.Models.Token token)
        {
            // The response is read as object and then discarded.
            await ApiGetAsync<object>(token, route: "logout");
        }

        public async Task<bool> ValidateTokenAsync(Services.Models.Token token)
        {
            return await ApiGetAsync<bool>(token, route: "validatetoken");
        }
    }
}
