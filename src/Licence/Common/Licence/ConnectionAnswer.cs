namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the ConnectionAsync and VerifConnectionAsync methods.
    /// </summary>
    public class ConnectionAnswer
    {
    }
}
