/*
 * Holds the state of a login dialog and turns user actions into calls on the licence manager. Each
 * property setter goes through Set, which raises PropertyChanged. Login, CreateAccount and Logout
 * catch failures and show them in Message rather than throwing. Login and Logout reload Token from
 * the manager afterwards. LicenseManager must be assigned before any method runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Ixsato.LicenseLT.UI
{
    /// <summary>
    /// View model of the login dialog. It reaches the licence manager through ILicenseManagerLT
    /// alone and holds no WPF type.
    /// </summary>
    public class AuthenticationVM : INotifyPropertyChanged
    {
        private string _userName;
        private bool _isLicenseValid;
        private DateTime _licenseExpiration;
        private DateTime _licenseOfflineExpiration;
        private string _title;
        private TokenFileV4 _token;
        private string _message;

        public event PropertyChangedEventHandler PropertyChanged;

        public ILicenseManagerLT LicenseManager { get; set; }

        public string UserName { get => _userName; set => Set(ref _userName, value); }

        public bool IsLicenseValid { get => _isLicenseValid; set => Set(ref _isLicenseValid, value); }

        public DateTime LicenseExpiration { get => _licenseExpiration; set => Set(ref _licenseExpiration, value); }

        public DateTime LicenseOfflineExpiration { get => _licenseOfflineExpiration; set => Set(ref _licenseOfflineExpiration, value); }

        public string Title { get => _title; set => Set(ref _title, value); }

        /// <summary>
        /// The saved token file; null without one.
        /// </summary>
        public TokenFileV4 Token { get => _token; private set => Set(ref _token, value); }

        /// <summary>
        /// The outcome of the last action, shown to the user.
        /// </summary>
        public string Message { get => _message; private set => Set(ref _message, value); }

        /// <summary>
        /// Login and Logout call this after changing the manager's state, so that Token matches the
        /// saved file.
        /// </summary>
        public void LoadToken()
        {
            Token = LicenseManager.GetTokenFile();
        }

        /// <summary>
        /// Logs in and saves the token file.
        /// </summary>
        /// <returns>True when the login completed.</returns>
        public async Task<bool> Login(string password)
        {
            try
            {
                // Awaited before LoadToken so that Token reflects the new file. If this throws,
                // LoadToken is skipped and Token keeps its previous value.
                await LicenseManager.CreateTokenFile(UserName, password);
                LoadToken();
                return true;
            }
            catch (Exception e)
            {
                Message = e.Message;
                return false;
            }
        }

        public async Task CreateAccount()
        {
            try
            {
                // On success Message holds the reply's Text; on failure it holds the exception's
                // message.
                Message = (await LicenseManager.CreateUser(UserName)).Text;
            }
            catch (Exception e)
            {
                Message = e.Message;
            }
        }

        public void Logout()
        {
            LicenseManager.Logout();
            LoadToken();
            UserName = LicenseManager.GetUserName();
            IsLicenseValid = false;
            // LastOrDefault with ?. leaves Message null when the list of messages is empty.
            Message = LicenseManager.LicenseInfo.Messages.LastOrDefault()?.Text;
        }

        /// <summary>
        /// Raises the event on every call, even when the value is unchanged. CallerMemberName
        /// supplies the property's name, so setting UserName raises "UserName".
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = "")
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
