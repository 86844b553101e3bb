namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class handling the success of requests.
    /// </summary>
    public class RequestResult
    {
        /// <summary>
        /// Constructor of Request Result.
        /// </summary>
        /// <param name="success">True if the request is successful otherwise false.</param>
        /// <param name="exception">The exception thrown if an error occurred.</param>
        public RequestResult(bool success, System.Exception exception = null)
        {
            Success = success;
            Exception = exception;
        }

        /// <summary>
        /// True if the request is successful otherwise false.
        /// </summary>
        public bool Success { get; }

        /// <summary>
        /// The exception thrown if an error occurred.
        /// </summary>
        public System.Exception Exception { get; }
    }

    /// <summary>
    /// Class handling the result of requests.
    /// </summary>
    /// <typeparam name="T">The type of the object the request return.</typeparam>
    public class RequestResult<T> : RequestResult
    {
        /// <summary>
        /// The result of the request.
        /// </summary>
        public T Result { get; }

        /// <summary>
        /// Constructor of Request Result.
        /// </summary>
        /// <param name="success">True if the request is successful otherwise false.</param>
        /// <param name="result">The result returned by the request.</param>
        /// <param name="exception">The exception thrown if an error occurred.</param>
        public RequestResult(bool success, T result = default(T), System.Exception exception = null) : base (success, exception)
        {
            // A failed request can still carry a result, and a successful one may leave Result at
            // default(T), so check the success flag and not just Result.
            Result = result;
        }
    }
}
