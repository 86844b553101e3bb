namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the UpdateLicenceAsync method.
    /// </summary>
    public class UpdateLicenceAnswer
    {
        /// <summary>
        /// This constructor is internal, unlike the private one on the sibling answer type, so code
        /// in this assembly can build an instance with neither factory.
        /// </summary>
        internal UpdateLicenceAnswer()
        {
        }

        /// <summary>
        /// Its value is True if the Token has been successfully updated otherwise false.
        /// </summary>
        public bool SuccessfullyUpdated { get; private set; }

        /// <summary>
        /// Its value is the cause of the problem if the updating failed.
        /// </summary>
        public System.Exception Exception { get; private set; }

        /// <summary>
        /// This returns a valid instance.
        /// </summary>
        /// <returns></returns>
        public static UpdateLicenceAnswer CreateValid()
        {
            // A valid answer leaves Exception null.
            return new UpdateLicenceAnswer() { SuccessfullyUpdated = true };
        }

        /// <summary>
        /// This returns an invalid instance.
        /// </summary>
        /// <param name="exception">The exception that caused the invalidity.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">If exception is null.</exception>
        public static UpdateLicenceAnswer CreateInvalid(System.Exception exception)
        {
            // An invalid answer must carry its cause, so null is rejected before anything is
            // built.
            if (exception == null) { throw new System.ArgumentNullException(nameof(exception)); }

            // The flag and the exception are set together, so a failure answer always has a
            // non-null Exception.
            return new UpdateLicenceAnswer() { SuccessfullyUpdated = false, Exception = exception };
        }
    }
}
