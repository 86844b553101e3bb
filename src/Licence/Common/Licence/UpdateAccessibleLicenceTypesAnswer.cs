namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class for the response to the call of the UpdateAccessibleLicenceTypes method.
    /// </summary>
    public class UpdateAccessibleLicenceTypesAnswer
    {
        /// <summary>
        /// The private constructor forces callers through CreateValid or CreateInvalid, so a failed
        /// answer always carries an exception.
        /// </summary>
        private UpdateAccessibleLicenceTypesAnswer()
        {
        }

        /// <summary>
        /// Its value is True if the Accessible Licence Types has been successfully updated otherwise false.
        /// </summary>
        public bool SuccessfullyUpdate { get; private set; }

        /// <summary>
        /// Its value is the cause of the problem if the updating failed.
        /// </summary>
        public System.Exception Exception { get; private set; }

        /// <summary>
        /// This returns a valid instance.
        /// </summary>
        /// <returns></returns>
        public static UpdateAccessibleLicenceTypesAnswer CreateValid()
        {
            // A valid answer always leaves Exception null, and callers may rely on that.
            return new UpdateAccessibleLicenceTypesAnswer() { SuccessfullyUpdate = true };
        }

        /// <summary>
        /// This returns an invalid instance.
        /// </summary>
        /// <param name="exception">The exception that caused the invalidity.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">If exception is null.</exception>
        public static UpdateAccessibleLicenceTypesAnswer CreateInvalid(System.Exception exception)
        {
            // A failed update without a cause is rejected here, so an invalid answer's Exception
            // is never null.
            if (exception == null) { throw new System.ArgumentNullException(nameof(exception)); }

            // SuccessfullyUpdate is set to false explicitly, even though that is already the
            // default, so the invalid state reads clearly.
            return new UpdateAccessibleLicenceTypesAnswer() { SuccessfullyUpdate = false, Exception = exception };
        }
    }
}
