namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class with the parameter used in Connection event.
    /// </summary>
    public class ConnectionEventArgs : System.EventArgs
    {
    }
}
