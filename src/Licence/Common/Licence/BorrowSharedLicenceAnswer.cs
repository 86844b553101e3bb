namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the BorrowShareLicenceAsync method.
    /// </summary>
    public class BorrowSharedLicenceAnswer
    {
    }
}
