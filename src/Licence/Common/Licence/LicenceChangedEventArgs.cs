namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class with the parameter used in Licence Changed event.
    /// </summary>
    public class LicenceChangedEventArgs : System.EventArgs
    {
    }
}
