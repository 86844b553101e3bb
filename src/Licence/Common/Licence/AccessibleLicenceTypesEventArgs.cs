namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class with the parameter used in Accessible Licence Types Changed event.
    /// </summary>
    public class AccessibleLicenceTypesEventArgs : System.EventArgs
    {
    }
}
