using System;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.LicenseLT;

namespace Example
{
    /// <summary>
    /// An application's part: its id, its title, its hardware id and its own check of the licence file.
    /// </summary>
    public class ExampleLicenseManager : LicenseManagerBase
    {
        public override int AppId => 11;

        public override string Title => "Example application";

        /// <summary>
        /// Null: each request makes its own RestHttpClient.
        /// </summary>
        public override IHttpClient GetHttpClient => null;

        public override string GetHardwareId() => Environment.MachineName;

        /// <summary>
        /// An application checks its signed licence here with its own key; the example has none,
        /// so it accepts no file.
        /// </summary>
        public override bool ValidateLicenseFile() => false;

        public override int GetFeatureCode() => 0;

        public override DateTime GetLicenseExpirationDate() => default;

        public override DateTime GetLicenseOfflineExpirationDate() => default;
    }
}
