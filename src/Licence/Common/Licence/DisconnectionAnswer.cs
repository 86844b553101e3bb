namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the DisconnectAsync method.
    /// </summary>
    public class DisconnectionAnswer
    {
    }
}
