/*
 * Turns a WebExceptionStatus from a failed HTTP call into an exception that keeps the status and
 * takes its message from ExceptionResources, optionally wrapping the original error. The message
 * is computed by the static _getMessage inside the base constructor call, because the base message
 * must be known before the constructor body runs.
 */
using System;
using System.Net;

namespace Ixsato.Licence.ClientServices.REST.Common.Exceptions
{
    public class ApiRequestException : Exception
    {
        /// <summary>
        /// Lets callers branch on the kind of transport failure without parsing the localized
        /// message text.
        /// </summary>
        public WebExceptionStatus Status { get; }

        public ApiRequestException(WebExceptionStatus status, Exception innerException = null)
            : base(_getMessage(status), innerException)
        {
            Status = status;
        }
        /// <summary>
        /// Maps each status to a resource string, and some statuses share one entry.
        /// NameResolutionFailure and ConnectFailure both give ConnectFailure, while Success and any
        /// unlisted status, such as UnknownError or Pending, give UnknownException.
        /// </summary>
        private static string _getMessage(WebExceptionStatus status)
        {
            switch (status)
            {
                case WebExceptionStatus.NameResolutionFailure:
                case WebExceptionStatus.ConnectFailure:
                    return ExceptionResources.ConnectFailure;

                case WebExceptionStatus.ProtocolError:
                    return ExceptionResources.ProtocolError;

                case WebExceptionStatus.ConnectionClosed:
                    return ExceptionResources.ConnectionClosed;

                case WebExceptionStatus.TrustFailure:
                    return ExceptionResources.TrustFailure;

                case WebExceptionStatus.SecureChannelFailure:
                    return ExceptionResources.SecureChannelFailure;

                case WebExceptionStatus.Timeout:
                    return ExceptionResources.Timeout;

                case WebExceptionStatus.ProxyNameResolutionFailure:
                    return ExceptionResources.ProxyNameResolutionFailure;

                case WebExceptionStatus.MessageLengthLimitExceeded:
                    return ExceptionResources.MessageLengthLimitExceeded;

                case WebExceptionStatus.RequestProhibitedByProxy:
                    return ExceptionResources.RequestProhibitedByProxy;

                case WebExceptionStatus.SendFailure:
                    return ExceptionResources.SendFailure;

                case WebExceptionStatus.ReceiveFailure:
                    return ExceptionResources.ReceiveFailure;

                case WebExceptionStatus.Success:
                default:
                    return ExceptionResources.UnknownException;
            }
        }
    }
}
