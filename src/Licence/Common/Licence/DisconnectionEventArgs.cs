namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class with the parameter used in Disconnection event.
    /// </summary>
    public class DisconnectionEventArgs : System.EventArgs
    {
    }
}
