/*
 * Connection settings read by ClientBase for each request: the target host and the timeout.
 */
namespace Ixsato.Licence.ClientServices.REST.Common
{
    public class RestApiServiceOptions
    {
        public string Hostname { get; set; } = string.Empty;
        public int ConnectionTimeout { get; set; } = 200;
    }
}
