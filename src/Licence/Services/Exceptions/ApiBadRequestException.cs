/*
 * Builds HTTP 400 API exceptions, each tied to an ExceptionType and a message text from
 * ApiExceptions. ApiException finds the methods marked ExceptionFactory through reflection and
 * uses them to rebuild an exception from a received ApiResponseException. Public overloads with
 * arguments create new exceptions locally and store those arguments in Datas under fixed keys, and
 * the keys a public overload writes must match the keys its response overload reads, or rebuilding
 * throws. Parameterless factories are registered too, so rebuilding calls them with no arguments
 * and the received message is replaced by the local text.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.CompilerServices;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Services.Common.Exceptions;

namespace Ixsato.Licence.Services.Exceptions
{
    /// <summary>
    /// Every member is a static factory, and StatusCode is always BadRequest because the only
    /// constructor passes it.
    /// </summary>
    public class ApiBadRequestException : ApiException
    {
        #region Constructors :

        /// <summary>
        /// The constructor is protected, so instances come only from the static factories here or
        /// from subclasses; datas stays null unless a factory passes a dictionary.
        /// </summary>
        protected ApiBadRequestException(ExceptionType exceptionType, String message, Dictionary<String, Object> datas = null) : base(exceptionType, message, HttpStatusCode.BadRequest, datas) { }

        #endregion
        #region Factory methods:

        /// <summary>
        /// Keeps the received message as it is instead of the resource text and ignores Datas, so
        /// it also works for responses built by ApiException.Default, whose Datas is null.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_Default)]
        static ApiBadRequestException Default(ApiResponseException response) => new ApiBadRequestException(ExceptionType.BadRequestException_Default, response.Message);

        /// <summary>
        /// Reads method and then param from Datas as format arguments 0 and 1. If Datas is null or
        /// lacks either key, rebuilding throws instead of returning an exception. The rebuilt
        /// exception carries no Datas, so those values are lost if it is sent on again.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_ArgumentInvalid)]
        static ApiBadRequestException ArgumentInvalid(ApiResponseException response) => new ApiBadRequestException(ExceptionType.BadRequestException_ArgumentInvalid, String.Format(ApiExceptions.BadRequestException_ArgumentInvalid, response.Datas["method"], response.Datas["param"]));

        /// <summary>
        /// CallerMemberName fills methodName with the calling member's name when it is omitted. For
        /// example, ArgumentInvalid("count") called inside Load formats the message with Load and
        /// count and stores { method: Load, param: count } so the response overload can rebuild it.
        /// </summary>
        public static ApiBadRequestException ArgumentInvalid(String paramName, [CallerMemberName] String methodName = null) => new ApiBadRequestException(ExceptionType.BadRequestException_ArgumentInvalid, String.Format(ApiExceptions.BadRequestException_ArgumentInvalid, methodName, paramName), new Dictionary<String, Object>() { { "method", methodName }, { "param", paramName } });

        /// <summary>
        /// Uses the same key contract as ArgumentInvalid: method first, then param.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_ArgumentNull)]
        static ApiBadRequestException ArgumentNull(ApiResponseException response) => new ApiBadRequestException(ExceptionType.BadRequestException_ArgumentNull, String.Format(ApiExceptions.BadRequestException_ArgumentNull, response.Datas["method"], response.Datas["param"]));

        /// <summary>
        /// Pass methodName explicitly only when the message should name a member other than the
        /// caller.
        /// </summary>
        public static ApiBadRequestException ArgumentNull(String paramName, [CallerMemberName] String methodName = null) => new ApiBadRequestException(ExceptionType.BadRequestException_ArgumentNull, String.Format(ApiExceptions.BadRequestException_ArgumentNull, methodName, paramName), new Dictionary<String, Object>() { { "method", methodName }, { "param", paramName } });

        /// <summary>
        /// Registered with no parameters, so a response of this type is rebuilt with the local
        /// message text, whatever message the response carried.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_BorrowLicenceDate)]
        public static ApiBadRequestException BorrowLicenceDate() => new ApiBadRequestException(ExceptionType.BadRequestException_BorrowLicenceDate, ApiExceptions.BadRequestException_BorrowLicenceDate);

        [ExceptionFactory(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutOrderExpiration)]
        public static ApiBadRequestException BorrowSharedLicenceIsOutOrderExpiration() => new ApiBadRequestException(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutOrderExpiration, ApiExceptions.BadRequestException_BorrowSharedLicenceIsOutOrderExpiration);

        [ExceptionFactory(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutTokenExpiration)]
        public static ApiBadRequestException BorrowSharedLicenceIsOutTokenExpiration() => new ApiBadRequestException(ExceptionType.BadRequestException_BorrowSharedLicenceIsOutTokenExpiration, ApiExceptions.BadRequestException_BorrowSharedLicenceIsOutTokenExpiration);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidAccount)]
        public static ApiBadRequestException InvalidAccount() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidAccount, ApiExceptions.BadRequestException_InvalidAccount);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidApiKey)]
        public static ApiBadRequestException InvalidApiKey() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidApiKey, ApiExceptions.BadRequestException_InvalidApiKey);

        [ExceptionFactory(ExceptionType.BadRequestException_ApiKeyHardwareIdRequired)]
        public static ApiBadRequestException ApiKeyHardwareIdRequired() => new ApiBadRequestException(ExceptionType.BadRequestException_ApiKeyHardwareIdRequired, ApiExceptions.BadRequestException_ApiKeyHardwareIdRequired);
        
        /// <summary>
        /// Reads only the email key; a response without that key cannot be rebuilt.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidEmail)]
        static ApiBadRequestException InvalidEmail(ApiResponseException response) => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidEmail, String.Format(ApiExceptions.BadRequestException_InvalidEmail, response.Datas["email"]));
        /// <summary>
        /// Stores the address under the email key so the response overload can format the same
        /// message.
        /// </summary>
        public static ApiBadRequestException InvalidEmail(String email) => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidEmail, String.Format(ApiExceptions.BadRequestException_InvalidEmail, email), new Dictionary<String, Object>() { { "email", email } });

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidLanguageCode)]
        public static ApiBadRequestException InvalidLanguageCode() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidLanguageCode, ApiExceptions.BadRequestException_InvalidLanguageCode);
        
        [ExceptionFactory(ExceptionType.BadRequestException_InvalidLicence)]
        public static ApiBadRequestException InvalidLicence() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidLicence, ApiExceptions.BadRequestException_InvalidLicence);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidPassword)]
        public static ApiBadRequestException InvalidPassword() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidPassword, ApiExceptions.BadRequestException_InvalidPassword);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidPasswordCondition)]
        public static ApiBadRequestException InvalidPasswordCondition() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidPasswordCondition, ApiExceptions.BadRequestException_InvalidPasswordCondition);

        [ExceptionFactory(ExceptionType.BadRequestException_PackageApplicationLinkAlreadyExist)]
        public static ApiBadRequestException PackageApplicationLinkAlreadyExist() => new ApiBadRequestException(ExceptionType.BadRequestException_PackageApplicationLinkAlreadyExist, ApiExceptions.BadRequestException_PackageApplicationLinkAlreadyExist);

        /// <summary>
        /// Formats whatever object arrives under licenceType, so the message text depends on the
        /// object found in Datas rather than on the LicenceType enum.
        /// </summary>
        [ExceptionFactory(ExceptionType.BadRequestException_PackageNotAcceptLicenceType)]
        static ApiBadRequestException PackageNotAcceptLicenceType(ApiResponseException response) => new ApiBadRequestException(ExceptionType.BadRequestException_PackageNotAcceptLicenceType, String.Format(ApiExceptions.BadRequestException_PackageNotAcceptLicenceType, response.Datas["licenceType"]));
        /// <summary>
        /// String.Format writes the enum member's name, while Datas keeps the enum value itself
        /// under licenceType.
        /// </summary>
        public static ApiBadRequestException PackageNotAcceptLicenceType(LicenceType licenceType) => new ApiBadRequestException(ExceptionType.BadRequestException_PackageNotAcceptLicenceType, String.Format(ApiExceptions.BadRequestException_PackageNotAcceptLicenceType, licenceType), new Dictionary<String, Object>() { { "licenceType", licenceType } });

        [ExceptionFactory(ExceptionType.BadRequestException_UserAlreadyExist)]
        public static ApiBadRequestException UserAlreadyExist() => new ApiBadRequestException(ExceptionType.BadRequestException_UserAlreadyExist, ApiExceptions.BadRequestException_UserAlreadyExist);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidOrderDate)]
        public static ApiBadRequestException InvalidOrderDate() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidOrderDate, ApiExceptions.BadRequestException_InvalidOrderDate);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidSubGroup)]
        public static ApiBadRequestException InvalidSubGroup() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidSubGroup, ApiExceptions.BadRequestException_InvalidSubGroup);

        [ExceptionFactory(ExceptionType.BadRequestException_SubGroupAlreadyExist)]
        public static ApiBadRequestException SubGroupAlreadyExist() => new ApiBadRequestException(ExceptionType.BadRequestException_SubGroupAlreadyExist, ApiExceptions.BadRequestException_SubGroupAlreadyExist);

        [ExceptionFactory(ExceptionType.BadRequestException_SubUserAlreadyExist)]
        public static ApiBadRequestException SubUserAlreadyExist() => new ApiBadRequestException(ExceptionType.BadRequestException_SubUserAlreadyExist, ApiExceptions.BadRequestException_SubUserAlreadyExist);

        [ExceptionFactory(ExceptionType.BadRequestException_userAgreement_GDPR_NotAccepted)]
        public static ApiBadRequestException UserAgreementNotAccepted() => new ApiBadRequestException(ExceptionType.BadRequestException_userAgreement_GDPR_NotAccepted, ApiExceptions.BadRequestException_userAgreement_GDPR_NotAccepted);

        [ExceptionFactory(ExceptionType.BadRequestException_InvalidRightAccess)]
        public static ApiBadRequestException InvalidRightAccess() => new ApiBadRequestException(ExceptionType.BadRequestException_InvalidRightAccess, ApiExceptions.BadRequestException_InvalidRightAccess);
        
        /// <summary>
        /// Has no ExceptionFactory attribute, so FromResponse finds no factory for this type and
        /// falls back to ApiException.Default, which picks a type from the status code alone.
        /// </summary>
        public static ApiBadRequestException UnsupportedApiVersion() => new ApiBadRequestException(ExceptionType.BadRequestException_UnsupportedApiVersion, ApiExceptions.BadRequestException_UnsupportedApiVersion);

        #endregion
    }
}
