/*
 * Supplies the REST clients with service options whose hostname comes from the
 * IXSATO_LICENSE_HOSTNAME environment variable when it holds non-blank text, and from the built-in
 * default otherwise.
 */
using Ixsato.Licence.ClientServices.REST.Common;
using System;

namespace Ixsato.Licence.ClientServices.REST
{
    class ApiConfiguration
    {
        private const string DEFAULT_HOST_NAME = "https://licensing-services.example";
        private const string IxsatoLicenseHostname = "IXSATO_LICENSE_HOSTNAME";

        /// <summary>
        /// Each read queries the environment again and returns a new options object, so a changed
        /// variable applies to clients created afterwards; the timeout keeps its default.
        /// </summary>
        public static RestApiServiceOptions Options
        {
            get
            {
                var hostname = TryReadSystemVariableOverride() ?? DEFAULT_HOST_NAME;
                return new RestApiServiceOptions { Hostname = hostname };
            }
        }

        private static string TryReadSystemVariableOverride()
        {
            try
            {
                var value = Environment.GetEnvironmentVariable(IxsatoLicenseHostname);
                if (string.IsNullOrWhiteSpace(value))
                {
                    return null;
                }
                // Surrounding quotes, as often pasted into environment variables, are stripped
                // together with the whitespace around and inside them.
                return value.Trim().Trim('"').Trim();
            }
            catch
            {
                // Any exception while reading the variable falls back to the default host.
                return null;
            }

        }
    }
}
