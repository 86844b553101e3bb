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
            authenticationVM = new AuthenticationVM();
            DataContext = authenticationVM;
            InitializeComponent();
        }

        public AuthenticationView(ILicenseManagerLT licenseManager, string title) : this()
        {
            authenticationVM.LicenseManager = licenseManager;
            authenticationVM.UserName = licenseManager.GetUserName();
            authenticationVM.IsLicenseValid = licenseManager.LicenseInfo.IsValid;
            authenticationVM.LicenseExpiration = licenseManager.LicenseInfo.ContractExpirationDate;
            authenticationVM.LicenseOfflineExpiration = licenseManager.LicenseInfo.OfflineExpirationDate;
            authenticationVM.LoadToken();
            authenticationVM.Title = title;
        }
    }
}
