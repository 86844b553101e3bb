namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the CreateAccountAsync method.
    /// </summary>
    public class CreateAccountAnswer
    {
    }
}
