namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the LoadLicenceFileAsync method.
    /// </summary>
    public class LoadLicenceFileAnswer
    {
    }
}
