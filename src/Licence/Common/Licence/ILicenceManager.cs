using Ixsato.Licence.Database.Enums;
using System;
using System.Threading.Tasks;

namespace Ixsato.Licence.Common.Licence
{
    /// <summary>
    /// Possible origin of the token change event.
    /// </summary>
    public enum ChangeOrigin
    {
        /// <summary>
        /// Event coming from initialization.
        /// </summary>
        Initialize,

        /// <summary>
        /// Event coming from user call.
        /// </summary>
        User,

        /// <summary>
        /// Event coming from automatic checking.
        /// </summary>
        Internal,

        /// <summary>
        /// Event coming from file changing.
        /// </summary>
        File,

        /// <summary>
        /// Event coming from other source.
        /// </summary>
        Other
    }

    /// <summary>
    /// Ivalid state of the licence.
    /// </summary>
    [Flags]
    public enum LicenceState
    {
        /// <summary>
        /// Licence is valid.
        /// </summary>
        Valid = 2,

        /// <summary>
        /// Current licence is not valid but another one is.
        /// </summary>
        Invalid = 4,

        /// <summary>
        /// A licence bound to an hardware id (HID) is present but the current hardware does not match.
        /// </summary>
        InvalidHID = 8,

        /// <summary>
        /// Licence is expired.
        /// </summary>
        LicenceExpired = 16
    }

    /// <summary>
    /// Description of the state of the token.
    /// </summary>
    public enum TokenState
    {
        /// <summary>
        /// Token loaded, or no information loaded because none has been found.
        /// </summary>
        Connected,

        /// <summary>
        /// Token is invalid (expired or other)
        /// </summary>
        Disconnected
    }

    /// <summary>
    /// Description of the type of the loaded token.
    /// </summary>
    public enum TokenType
    {
        /// <summary>
        /// No information loaded.
        /// </summary>
        None,

        /// <summary>
        /// Web Token, the information has been loaded from internet.
        /// </summary>
        Web,

        /// <summary>
        /// Standalone Token, the information is based on a licence file.
        /// </summary>
        StandAlone
    }

    /// <summary>
    /// Interface class for the licence manager to access data.
    /// </summary>
    public interface ILicenceManager
    {
        /// <summary>
        /// The Login of the current Token.
        /// </summary>
        string Login { get; }

        /// <summary>
        /// The Expiration date of the current Token.
        /// </summary>
        DateTime TokenExpirationDate { get; }

        /// <summary>
        /// The State of the current Token.
        /// </summary>
        TokenState TokenState { get; }

        /// <summary>
        /// The Type of the current Token.
        /// </summary>
        TokenType TokenType { get; }

        /// <summary>
        /// Others licences types accessed by the user and that he could use, in addition to the current licence if the network allows.
        /// </summary>
        LicenceType[] AccessibleLicenceTypes { get; }

        /// <summary>
        /// The currently loaded Licence Type.
        /// </summary>
        LicenceType LicenceType { get;}

        /// <summary>
        /// True if the licence is a borrow shared licence otherwise false.
        /// </summary>
        bool IsBorrowShareLicence { get;}

        /// <summary>
        /// True if the licence is a trial otherwise false.
        /// </summary>
        bool IsTrialLicence { get; }

        /// <summary>
        /// True if the currently loaded Licence is a Standalone type otherwise false.
        /// </summary>
        bool IsStandAloneToken { get;}

        /// <summary>
        /// True if the currently loaded Licence is a Web type otherwise false.
        /// </summary>
        bool IsWebToken { get;}

        /// <summary>
        /// True if the token is valid otherwise false.
        /// </summary>
        bool IsValidToken { get; }

        /// <summary>
        /// The current expiration date of the licence.
        /// </summary>
        DateTime LicenceExpirationDate { get; }


        /// <summary>
        /// The real expiration date (not the kind one if it has been changed) of the licence.
        /// </summary>
        DateTime TrueLicenceExpirationDate { get; }

        /// <summary>
        /// The currently loaded Licence State.
        /// </summary>
        LicenceState LicenceState { get; }

        /// <summary>
        /// The Hardware Id of the current loaded licence.
        /// </summary>
        string LicenceHardwareId { get; }

        /// <summary>
        /// The Url of the shop if relevant.
        /// </summary>
        string ShopURL { get; }

        /// <summary>
        /// The Text to display for the shop if relevant.
        /// </summary>
        string ShopText { get; }


        /// <summary>
        /// Create an account with the given email.
        /// </summary>
        /// <param name="email">The email of the account.</param>
        /// <returns>The answer of the request.</returns>
        Task<CreateAccountAnswer> CreateAccountAsync(string email);

        /// <summary>
        /// Connect with an api key. This method uses the call back method for the result.
        /// </summary>
        /// <param name="apikey"> The api key.</param>
        /// <returns> Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> ConnectionAsync(string apikey);

        /// <summary>
        /// Connect with an api key. This method uses the call back method for the result.
        /// </summary>
        /// <param name="apikey"> The api key.</param>
        /// <param name="updateAccessibleLicenceTypes"> If true, will update the other licence types.</param>
        /// <param name="updateLicence"> If true, will update the licence.</param>
        /// <returns>Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> ConnectionAsync(string apikey, bool updateAccessibleLicenceTypes, bool updateLicence);

        /// <summary>
        /// Connect with a login and password.
        /// </summary>
        /// <param name="login">User login.</param>
        /// <param name="password">User password.</param>
        /// <returns>Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> ConnectionAsync(string login, string password);

        /// <summary>
        /// Connect with a login and password.
        /// </summary>
        /// <param name="login">User login.</param>
        /// <param name="password">User password.</param>
        /// <param name="updateAccessibleLicenceTypes"> If true, will update the other licence types.</param>
        /// <param name="updateLicence"> If true, will update the licence.</param>
        /// <returns>Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> ConnectionAsync(string login, string password, bool updateAccessibleLicenceTypes, bool updateLicence);


        /// <summary>
        /// Verify Token by loading it from the internet and verify the differents parameters.
        /// </summary>
        /// <returns>Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> VerifConnectionAsync();

        /// <summary>
        /// Verify Token by loading it from the internet and verify the differents parameters. This method uses the call back method for the result.
        /// </summary>
        /// <param name="changeOrigin">The origin of the change.</param>
        /// <param name="updateAccessibleLicenceTypes">If true, will update the other licence types.</param>
        /// <param name="updateLicence">If true, will update the licence.</param>
        /// <returns>Return The Connection Answer class.</returns>
        Task<ConnectionAnswer> VerifConnectionAsync(ChangeOrigin changeOrigin, bool updateAccessibleLicenceTypes, bool updateLicence);


        /// <summary>
        /// Disconect the web token. This method uses the call back method for the result.
        /// </summary>
        /// <returns>Return The Disconnection Answer class.</returns>
        Task<DisconnectionAnswer> DisconnectAsync();


        /// <summary>
        /// Update the Accessible Licence Types.
        /// </summary>
        Task<UpdateAccessibleLicenceTypesAnswer> UpdateAccessibleLicenceTypesAsync();

        /// <summary>
        ///  Update the Accessible Licence Types.
        /// </summary>
        /// <param name="changeOrigin">The origin of the change.</param>
        /// <param name="updateLicence">If true, will update the licence.</param>
        /// <returns>Return The Update Accessible Licence Types Answer class.</returns>
        Task<UpdateAccessibleLicenceTypesAnswer> UpdateAccessibleLicenceTypesAsync(ChangeOrigin changeOrigin, bool updateLicence);


        /// <summary>
        /// Borrow a shared licence if possible.
        /// </summary>
        /// <param name="expirationDateborrowShareLicence">The expiration date of the borrowship</param>
        /// <returns>Return The Borrow Shared Licence Answer class.</returns>
        Task<BorrowSharedLicenceAnswer> BorrowShareLicenceAsync(DateTime expirationDateborrowShareLicence);

        /// <summary>
        /// Release a borrowed licence.
        /// </summary>
        /// <returns></returns>
        Task<ReleaseBorrowedLicenceAnswer> ReleaseBorrowShareLicenceAsync();


        /// <summary>
        /// Update the Licence.
        /// </summary>
        /// <returns></returns>
        Task<UpdateLicenceAnswer> UpdateLicenceAsync();

        /// <summary>
        /// Update the Licence.
        /// </summary>
        /// <param name="changeOrigin"> The origin of the change.</param>
        /// <returns>Return The Update Licence Answer class.</returns>
        Task<UpdateLicenceAnswer> UpdateLicenceAsync(ChangeOrigin changeOrigin);


        /// <summary>
        /// Load the licence file and verify the signature and expiration date
        /// The licence file is saved to be used as standalone.
        /// </summary>
        /// <param name="filePath">The path of the licence file.</param>
        /// <returns>Return The Load Licence File answer.</returns>
        Task<LoadLicenceFileAnswer> LoadLicenceFileAsync(string filePath);


        /// <summary>
        /// This event occur when the connection change.
        /// </summary>
        event EventHandler<ConnectionEventArgs> ConnectionEvent;

        /// <summary>
        /// This event occur when the connection is closed.
        /// </summary>
        event EventHandler<DisconnectionEventArgs> DisconnectionEvent;

        /// <summary>
        /// This event occur when the accessible licence types have changed.
        /// </summary>
        event EventHandler<AccessibleLicenceTypesEventArgs> AccessibleLicenceTypesChanged;

        /// <summary>
        /// This event occur when the token has been modified or loaded.
        /// </summary>
        event EventHandler<TokenChangedEventArgs> TokenChanged;

        /// <summary>
        /// This event occur when the licence has been modified or loaded.
        /// </summary>
        event EventHandler<LicenceChangedEventArgs> LicenceChanged;
    }

}
