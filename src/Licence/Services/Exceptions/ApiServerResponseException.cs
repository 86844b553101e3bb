/*
 * Two property bags: a response envelope whose Error holds a code, a message and an inner error,
 * all stored as strings.
 */
using System;

namespace Ixsato.Licence.Services.Exceptions
{
    public class ApiServerResponseException
    {
        #region Properties :
        
        public ApiServerErrorException Error { get; set; }

        #endregion
    }

    public class ApiServerErrorException
    {
        #region Properties :
        
        public String Code { get; set; }

        public String Message { get; set; }

        public String InnerError { get; set; }

        #endregion
    }
}
