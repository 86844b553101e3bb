/*
 * Login window bound to an AuthenticationVM. The two-argument constructor copies the user name and
 * current license details from the manager into the view model and loads the token. A successful
 * login sets DialogResult to true, which closes the window; creating an account or logging out
 * leaves it open.
 */
using System.Windows;

namespace Ixsato.LicenseLT.UI
{
    /// <summary>
    /// Interaction logic for AuthenticationView.xaml.
    /// </summary>
    public partial class AuthenticationView : Window
    {
        private AuthenticationVM authenticationVM;

        public AuthenticationView()
        {
            // The DataContext is set before InitializeComponent so bindings resolve when the XAML
            // loads.
            authenticationVM = new AuthenticationVM();
            DataContext = authenticationVM;
            InitializeComponent();
        }

        public AuthenticationView(ILicenseManagerLT licenseManager, string title) : this()
        {
            authenticationVM.LicenseManager = licenseManager;
            authenticationVM.UserName = licenseManager.GetUserName();
            // These are the values of the manager's current LicenseInfo at the moment the dialog
            // opens.
            authenticationVM.IsLicenseValid = licenseManager.LicenseInfo.IsValid;
            authenticationVM.LicenseExpiration = licenseManager.LicenseInfo.ContractExpirationDate;
            authenticationVM.LicenseOfflineExpiration = licenseManager.LicenseInfo.OfflineExpirationDate;
            authenticationVM.LoadToken();
            authenticationVM.Title = title;
        }

        private async void Login_Click(object sender, RoutedEventArgs e)
        {
            // The password is read from the PasswordBox here because its Password property cannot
            // be data-bound. Setting DialogResult closes the dialog; ShowLoginDialog maps true to
            // Successful.
            if (await authenticationVM.Login(PasswordBox.Password)) DialogResult = true;
        }

        private async void CreateAccount_Click(object sender, RoutedEventArgs e)
        {
            await authenticationVM.CreateAccount();
        }

        private void Logout_Click(object sender, RoutedEventArgs e)
        {
            authenticationVM.Logout();
        }
    }
}
