/*
 * Holds login request data; each of the three factories fixes the ConnectionType and fills only
 * the fields that connection kind uses.
 */
using System;
using Ixsato.Licence.Database.Enums;
using Newtonsoft.Json;

namespace Ixsato.Licence.Services.Models
{
    public class Authenticate
    {
        public Authenticate() {}

        /// <summary>
        /// The Web factory sets HardwareId to an empty string, not null, and leaves ApiKey null.
        /// </summary>
        public static Authenticate CreateForWeb(String login, String password) => new Authenticate() { ConnectionType = ConnectionType.Web, Login = login, Password = password, HardwareId = String.Empty };

        public static Authenticate CreateForApplication(String login, String password, String hardwareId) => new Authenticate() { ConnectionType = ConnectionType.Application, Login = login, Password = password, HardwareId = hardwareId };

        /// <summary>
        /// Sets no password, and HardwareId stays null when it is omitted.
        /// </summary>
        public static Authenticate CreateForApiKey(String login, String apiKey, String hardwareId = null) => new Authenticate() { Login = login, ConnectionType = ConnectionType.ApiKey, HardwareId = hardwareId, ApiKey = apiKey};

        public ConnectionType ConnectionType { get; set; }

        public String Login { get; set; }

        public String Password { get; set; }

        public String HardwareId { get; set; }

        public String ApiKey { get; set; }
    }
}
