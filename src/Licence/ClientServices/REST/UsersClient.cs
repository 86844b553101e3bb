/*
 * Creates users by posting an array of user descriptions as the body to api/v2.0/users, without a
 * token, and returns the resulting user infos. The class derives from RightClientBase with
 * RightType as its type argument.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Enums;
using System;
using System.Net.Http;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using Ixsato.Licence.Database.Models;

namespace Ixsato.Licence.ClientServices.REST
{
    [ApiVersion("2.0")]
    class UsersClient : RightClientBase<Database.Enums.RightType>
    {
        private const string ROUTE_HARDWARES = "hardwares";
        private const string ROUTE_APIKEYS = "apikeys";

        public UsersClient(IHttpClient httpClient = null) : base(ApiConfiguration.Options, "users", httpClient) { }

        public async Task<Services.Models.UserInfo[]> CreateUsersAsync(Services.Models.CreateUserInfo[] userInfos)
            => await ApiPostAsync<Services.Models.UserInfo[]>(userInfos);

    }
}
