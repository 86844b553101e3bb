/*
 * Queries orders under api/v2.0/orders with the caller's token as a header. It can filter by
 * order, user and package ids, choose which related data to include, and page with skip and take.
 * The blocking Get wraps GetAsync through TaskExtension.WaitSynchronously.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Models;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common.Extensions;

namespace Ixsato.Licence.ClientServices.REST
{
    [ApiVersion("2.0")]
    class OrdersClient : ClientBase
    {
        public OrdersClient(IHttpClient httpClient = null) : base(ApiConfiguration.Options, "orders", httpClient){}

        /// <summary>
        /// Blocks on GetAsync through TaskExtension.WaitSynchronously.
        /// </summary>
        public Order[] Get(Services.Models.Token token, int[] ids = null, string[] userIds = null, int[] packageIds = null, bool? includePackage = null, bool? includeApplications = null, bool? includeManager = null, bool? includeLicences = null, bool? includeLicencesUser = null, bool? includeFeaturesCodes = null, int? skip = null, int? take = null)
            => TaskExtension.WaitSynchronously(() => GetAsync(token, ids, userIds, packageIds, includePackage, includeApplications, includeManager, includeLicences, includeLicencesUser, includeFeaturesCodes, skip, take));

        public async Task<Order[]> GetAsync(Services.Models.Token token, int[] ids = null, string[] userIds = null, int[] packageIds = null, bool? includePackage = null, bool? includeApplications = null, bool? includeManager = null, bool? includeLicences = null, bool? includeLicencesUser = null, bool? includeFeaturesCodes = null, int? skip = null, int? take = null)
        {
            // Every parameter becomes a query entry even when null. The filter keys are singular
            // though they carry arrays, while the include flags and paging keys take their
            // parameter names through nameof, so renaming a parameter changes the key sent to the
            // service.
            return (await ApiGetAsync<Order[]>(token, queryParameters: new Dictionary<string, object>
            {
                { "id", ids },
                { "userId", userIds },
                { "packageId", packageIds },
                { nameof(includePackage), includePackage },
                { nameof(includeApplications), includeApplications },
                { nameof(includeManager), includeManager },
                { nameof(includeLicences), includeLicences },
                { nameof(includeLicencesUser), includeLicencesUser },
                { nameof(includeFeaturesCodes), includeFeaturesCodes },
                { nameof(skip), skip },
                { nameof(take), take }
            }));
        }
    }
}
