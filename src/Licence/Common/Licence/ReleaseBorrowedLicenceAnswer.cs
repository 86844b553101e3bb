namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the ReleaseBorrowShareLicenceAsync method.
    /// </summary>
    public class ReleaseBorrowedLicenceAnswer
    {
    }
}
