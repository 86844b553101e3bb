/*
 * Plain data form of an API exception that holds a message, status code, type and Datas.
 * FromException builds it from any exception.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace Ixsato.Licence.Services.Exceptions
{
    public class ApiResponseException
    {
        #region Properties :
        
        public String Message { get; set; }
        
        public HttpStatusCode StatusCode { get; set; }
        
        public ExceptionType Type { get; set; }

        public Dictionary<String, Object> Datas { get; set; }

        #endregion
        #region Factory methods :

        public static ApiResponseException FromException(Exception ex)
        {
            if (ex is ApiException apiException) return apiException.CreateResponse();
            // Any exception outside the ApiException hierarchy becomes a 500 with the default type
            // and no Datas, keeping only its message.
            return new ApiResponseException() { Message = ex.Message, StatusCode = HttpStatusCode.InternalServerError, Type = ExceptionType.InternalServerErrorException_Default };
        }

        #endregion
    }
}
