/*
 * Builds HTTP 500 API exceptions. As in ApiBadRequestException, the response overloads marked
 * ExceptionFactory rebuild received exceptions, and the public overloads create new ones and store
 * their arguments in Datas.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using Ixsato.Licence.Services.Common.Exceptions;

namespace Ixsato.Licence.Services.Exceptions
{
    public class ApiInternalServerErrorException : ApiException
    {
        #region Constructors :

        protected ApiInternalServerErrorException(ExceptionType exceptionType, String message, Dictionary<String, Object> datas = null) : base(exceptionType, message, HttpStatusCode.InternalServerError, datas) { }

        #endregion
        #region Factory methods :

        /// <summary>
        /// Keeps the received message even when it is null; only the string overload substitutes
        /// the default resource text.
        /// </summary>
        [ExceptionFactory(ExceptionType.InternalServerErrorException_Default)]
        static ApiInternalServerErrorException Default(ApiResponseException response) => new ApiInternalServerErrorException(ExceptionType.InternalServerErrorException_Default, response.Message);
        /// <summary>
        /// ApiException.Default ends here, passing its message through, when no factory exists for
        /// the chosen type.
        /// </summary>
        public static ApiInternalServerErrorException Default(String message = null) => new ApiInternalServerErrorException(ExceptionType.InternalServerErrorException_Default, message ?? ApiExceptions.InternalServerErrorException_Default);

        /// <summary>
        /// Needs method and description in Datas; without either key, rebuilding throws.
        /// </summary>
        [ExceptionFactory(ExceptionType.InternalServerErrorException_MethodError)]
        static ApiInternalServerErrorException MethodError(ApiResponseException response) => new ApiInternalServerErrorException(ExceptionType.InternalServerErrorException_MethodError, String.Format(ApiExceptions.InternalServerErrorException_MethodError, response.Datas["method"], response.Datas["description"]));
        /// <summary>
        /// methodName defaults to the caller's name through CallerMemberName, and both values go
        /// into Datas for the round trip.
        /// </summary>
        public static ApiInternalServerErrorException MethodError(String description, [CallerMemberName] String methodName = null) => new ApiInternalServerErrorException(ExceptionType.InternalServerErrorException_MethodError, String.Format(ApiExceptions.InternalServerErrorException_MethodError, methodName, description), new Dictionary<String, Object>() { { "method", methodName }, { "description", description } });

        #endregion
    }
}
