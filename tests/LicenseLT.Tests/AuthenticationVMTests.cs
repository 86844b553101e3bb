/*
 * Drives the authentication dialog's view model against a manager whose service refuses every
 * request. The tests check that a refusal or an empty name shows a reason in Message, and that
 * logging out clears the saved token and the dialog's state.
 */
using System.IO;
using System.Threading.Tasks;
using Ixsato.LicenseLT.UI;
using Xunit;

namespace LicenseLT.Tests
{
    public class AuthenticationVMTests : ManagerTestBase
    {
        /// <summary>
        /// Each dialog shares the test's manager, so it sees the token file that SaveToken writes.
        /// </summary>
        private AuthenticationVM NewDialog(string userName) => new AuthenticationVM { LicenseManager = Manager, UserName = userName };

        [Fact]
        public async Task Login_RefusedOrWithoutName_ShowsWhy()
        {
            var dialog = NewDialog("a@b.example");
            Assert.False(await dialog.Login("pw"));
            // The dialog shows the message the fake service put in its refusal body.
            Assert.Equal(FakeHttpClient.RefusalMessage, dialog.Message);

            // An empty name is caught by the dialog itself, which gives a message of its own.
            dialog.UserName = "";
            Assert.False(await dialog.Login("pw"));
            Assert.StartsWith("User name can't be empty", dialog.Message);
        }

        [Fact]
        public async Task CreateAccount_Refused_ShowsTheServicesMessage()
        {
            var dialog = NewDialog("a@b.example");

            await dialog.CreateAccount();

            Assert.Equal(FakeHttpClient.RefusalMessage, dialog.Message);
        }

        [Fact]
        public void Logout_ForgetsTokenAndName()
        {
            // The saved token has to exist before LoadToken can read it, and the dialog is marked
            // valid so Logout can be seen to clear the flag.
            SaveToken("saved@b.example");
            var dialog = NewDialog(Manager.GetUserName());
            dialog.IsLicenseValid = true;
            dialog.LoadToken();
            Assert.Equal("saved@b.example", dialog.Token.Token.UserMail);

            dialog.Logout();

            // Logout goes through the manager, so the token file is removed from disk as well.
            Assert.False(File.Exists(Manager.TokenFilePath));
            Assert.Null(dialog.Token);
            Assert.Equal("", dialog.UserName);
            Assert.False(dialog.IsLicenseValid);
            Assert.Equal("User Logged off successfully", dialog.Message);
        }
    }
}
