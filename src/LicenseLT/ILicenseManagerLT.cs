using Ixsato.Licence.Database.Enums;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// Interface class for the licence manager to access data.
    /// </summary>
    public interface ILicenseManagerLT
    {
        /// <summary>
        /// Access to the currently loaded license information.
        /// </summary>
        LicenseInfo LicenseInfo { get; }

        /// <summary>
        /// Completes only as a task and returns no result, so failures must surface through the
        /// task or LicenseInfo.
        /// </summary>
        Task CreateTokenFile(string userName, string password);

        /// <summary>
        /// The returned message type is nested in LicenseInfo.
        /// </summary>
        Task<LicenseInfo.Message> CreateUser(string userName);
        TokenFileV4 GetTokenFile();
        string GetUserName();
        /// <summary>
        /// Synchronous, unlike the account calls above.
        /// </summary>
        void Logout();
    }
}
