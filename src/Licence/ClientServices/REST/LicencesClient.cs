/*
 * Wraps the licence endpoints under api/v2.0/licences: filtered and paged listing, downloading a
 * licence file, creating a hardware licence, listing the accessible licence types, and borrowing
 * and releasing a shared licence. Each call sends the token as a header and its arguments as query
 * parameters, never as a body.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common.Extensions;

namespace Ixsato.Licence.ClientServices.REST
{
    [ApiVersion("2.0")]
    class LicencesClient : ClientBase
    {
        public LicencesClient(IHttpClient httpClient = null) : base(ApiConfiguration.Options, "licences", httpClient){}

        /// <summary>
        /// Blocking form of GetAsync, run through TaskExtension.WaitSynchronously instead of the
        /// synchronous base helpers.
        /// </summary>
        public Database.Models.Licence[] Get(Services.Models.Token token, int[] ids = null, int[] orderIds = null, string[] userIds = null, string[] hardwareIds = null, bool? includeOrder = null, bool? includeUser = null, bool? includePackage = null, int? skip = null, int? take = null)
            => TaskExtension.WaitSynchronously(() => GetAsync(token, ids, orderIds, userIds, hardwareIds, includeOrder, includeUser, includePackage, skip, take));

        public async Task<Database.Models.Licence[]> GetAsync(Services.Models.Token token, int[] ids = null, int[] orderIds = null, string[] userIds = null, string[] hardwareIds = null, bool? includeOrder = null, bool? includeUser = null, bool? includePackage = null, int? skip = null, int? take = null)
        {
            // Unset filters stay in the dictionary as null values for the request builder to
            // handle. The filter keys are singular although each carries an array, and the other
            // keys come from nameof, so renaming a parameter changes the key sent.
            return (await ApiGetAsync<Database.Models.Licence[]>(token, queryParameters: new Dictionary<string, object>
                {
                    { "id", ids },
                    { "orderId", orderIds },
                    { "userId", userIds },
                    { "hardwareId", hardwareIds },
                    { nameof(includeOrder), includeOrder },
                    { nameof(includeUser), includeUser },
                    { nameof(includePackage), includePackage },
                    { nameof(skip), skip },
                    { nameof(take), take }
                }));
        }

        /// <summary>
        /// Fetches the licence file as raw bytes from the file route, selected by application id
        /// and licence type.
        /// </summary>
        public async Task<byte[]> GetLicenceTokenAsync(Services.Models.Token token, int appId, Database.Enums.LicenceType licenceType)
            => await ApiGetAsync<byte[]>(token, new Dictionary<string, object> { { "application", appId }, { "type", licenceType }, }, route: "file");


        /// <summary>
        /// Posts an empty body to the base route; order id, hardware id and hardware name travel as
        /// query parameters.
        /// </summary>
        public async Task<Database.Models.Licence> CreateHardwareLicenceAsync(Services.Models.Token token, int orderId, string hardwareId, string hardwareName)
            => await ApiPostAsync<Database.Models.Licence>(token, null, new Dictionary<string, object> { { "orderId", orderId }, { "hardwareId", hardwareId }, { "hardwareName", hardwareName } });

        public async Task<Database.Enums.LicenceType[]> GetAccessibleLicenceTypeAsync(Services.Models.Token token, int appId)
            => await ApiGetAsync<Database.Enums.LicenceType[]>(token, new Dictionary<string, object> { { "application", appId } }, route: "types");

        /// <summary>
        /// Sends a PUT to the shared route, with the expiry converted to UTC in round-trip format
        /// as the time parameter; ReleaseSharedLicenceAsync reverses it with a DELETE on the same
        /// route.
        /// </summary>
        public async Task UseSharedLicenceAsync(Services.Models.Token token, int appId, DateTime expiredDateBorrowShareLicence)
            => await ApiPutAsync<object>(token, null, new Dictionary<string, object> { { "application", appId }, { "time", DateTimeHelper.DateTimeToUTCString(expiredDateBorrowShareLicence) } }, "shared");

        public async Task ReleaseSharedLicenceAsync(Services.Models.Token token, int appId)
            => await ApiDeleteAsync<object>(token, new Dictionary<string, object> { { "application", appId } }, route: "shared");

    }
}
