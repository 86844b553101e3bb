namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Class with the parameter used in Token Changed event.
    /// </summary>
    public class TokenChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// Constructor of the Token Changed event arguments class.
        /// </summary>
        /// <param name="changeOrigin">The origin of the change.</param>
        /// <param name="tokenState">The new token state.</param>
        public TokenChangedEventArgs(ChangeOrigin changeOrigin, TokenState tokenState)
        {
            // Both values are fixed at construction and exposed read-only, so handlers all see the
            // same origin and state.
            ChangeOrigin = changeOrigin;
            TokenState = tokenState;
        }

        /// <summary>
        /// Origin of the change.
        /// </summary>
        public ChangeOrigin ChangeOrigin { get; }

        /// <summary>
        /// New Token State.
        /// </summary>
        public TokenState TokenState { get; }
    }
}
