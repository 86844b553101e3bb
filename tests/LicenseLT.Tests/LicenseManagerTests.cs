/*
 * Exercises the manager base through TestLicenseManager, whose service refuses every request and
 * records it. The tests check the request each operation sends and the exception or message the
 * refusal leaves behind. They also check which files are written or deleted, how validation hands
 * the application's check and values to the finished event, and how the report text is laid out.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Ixsato.Licence.Services.Exceptions;
using Ixsato.LicenseLT;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace LicenseLT.Tests
{
    public class LicenseManagerTests : ManagerTestBase
    {
        [Fact]
        public async Task Login_PostsTheCredentialsAndRethrowsTheRefusal()
        {
            // ThrowsAnyAsync also accepts types derived from ApiException, because the exact type
            // is chosen by the error factory.
            var e = await Assert.ThrowsAnyAsync<ApiException>(() => Manager.CreateTokenFile("a@b.example", "pw"));

            Assert.Equal(FakeHttpClient.RefusalMessage, e.Message);
            var request = Assert.Single(Manager.Requests);
            Assert.Equal(HttpMethod.Post, request.Method);
            Assert.Equal(DefaultHost + "/api/v2.0/authentication/login", request.RequestUri.ToString());
            var body = JObject.Parse(await request.Content.ReadAsStringAsync());
            // The four fields of the login body are compared as one array; the hardware id comes
            // from GetHardwareId.
            Assert.Equal(new object[] { 2, "a@b.example", "pw", "HW-1" }, new object[] { (int)body["ConnectionType"], (string)body["Login"], (string)body["Password"], (string)body["HardwareId"] });
            Assert.Contains(Manager.LicenseInfo.Messages, m => m.Text == "Obtain token fom license server failed" && m.InnerException == e);
            // The log file is named after the AppId, here 11.
            Assert.Contains("Obtain token fom license server failed", File.ReadAllText(LicensePaths.LogFile("11")));
            // A refused login leaves no token file behind.
            Assert.False(File.Exists(Manager.TokenFilePath));
        }

        [Fact]
        public async Task EmptyUserName_IsRefusedBeforeAnyRequest()
        {
            // An empty string and null both raise ArgumentNullException with the parameter name
            // userName.
            Assert.Equal("userName", (await Assert.ThrowsAsync<ArgumentNullException>(() => Manager.CreateTokenFile("", "pw"))).ParamName);
            Assert.Equal("userName", (await Assert.ThrowsAsync<ArgumentNullException>(() => Manager.CreateUser(null))).ParamName);
            // No request shows the check happens before any client is used.
            Assert.Empty(Manager.Requests);
        }

        [Fact]
        public async Task CreateUser_PostsTheAccountAndRethrowsTheRefusal()
        {
            var e = await Assert.ThrowsAnyAsync<ApiException>(() => Manager.CreateUser("a@b.example"));

            Assert.Equal(FakeHttpClient.RefusalMessage, e.Message);
            var request = Assert.Single(Manager.Requests);
            Assert.Equal(HttpMethod.Post, request.Method);
            Assert.Equal(DefaultHost + "/api/v2.0/users", request.RequestUri.ToString());
            // The account is sent as a one-element JSON array, and its language is set to "en".
            Assert.Equal("[{\"Email\":\"a@b.example\",\"Settings\":{\"LanguageCode\":\"en\"}}]", await request.Content.ReadAsStringAsync());
        }

        [Fact]
        public async Task LicenseFile_IsAskedForWithTheToken()
        {
            SaveToken();

            await Manager.GetLicenseFileContentAsync();

            var request = Assert.Single(Manager.Requests);
            Assert.Equal(HttpMethod.Get, request.Method);
            // The application id in the query is AppId, 11.
            Assert.Equal(DefaultHost + "/api/v2.0/licences/file?application=11&type=1", request.RequestUri.ToString());
            // The Token header carries the JSON of the saved token; FakeHttpClient copies it onto
            // the recorded request.
            Assert.Equal(JsonConvert.SerializeObject(Manager.GetTokenFile().Token), request.Headers.GetValues("Token").Single());
            var message = Manager.LicenseInfo.Messages.Single();
            Assert.Equal("License can't be obtained from License server", message.Text);
            Assert.Equal(FakeHttpClient.RefusalMessage, message.InnerException.Message);
            // A refused download writes no licence file.
            Assert.False(File.Exists(Manager.LicenseFilePath));
        }

        [Fact]
        public async Task LicenseFile_WithoutTokenFile_IsNotAskedFor()
        {
            await Manager.GetLicenseFileContentAsync();

            Assert.Empty(Manager.Requests);
            var message = Manager.LicenseInfo.Messages.Single();
            Assert.Equal("Obtain the license file failed", message.Text);
            // Reading the missing token file fails first, so no request is made.
            Assert.IsType<FileNotFoundException>(message.InnerException);
        }

        [Fact]
        public async Task Validate_HandsTheApplicationsCheckOnToTheEvent()
        {
            new LicenseFileLT { LicenceBuffer = new byte[] { 1, 2 } }.Save(Manager.LicenseFilePath);
            // The check reads back the file written above, so a two-byte buffer makes it true.
            Manager.Check = () => LicenseFileLT.Load(Manager.LicenseFilePath).LicenceBuffer.Length == 2;
            LicenseManagerBase.OnValidateLicenseFinishedHandlerArgs finished = null;
            Manager.OnValidateLicenseFinished += (sender, args) => finished = args;

            await Manager.ValidateLicense(true);

            Assert.True(finished.IsValid);
            Assert.Same(Manager.LicenseInfo, finished.LicenseInfo);
            // The dates and feature code come from TestLicenseManager's overrides and reach
            // LicenseInfo only when the check passes.
            Assert.Equal(new DateTime(2030, 1, 2), finished.LicenseInfo.ContractExpirationDate);
            Assert.Equal(new DateTime(2029, 3, 4), finished.LicenseInfo.OfflineExpirationDate);
            Assert.Equal(7, finished.LicenseInfo.FeatureCode);
            // There is no token file, so the download step fails first; validation still runs on
            // the existing licence file.
            Assert.Equal(new[] { "Obtain the license file failed", "Validate license file successful", "Finished" }, finished.LicenseInfo.Messages.Select(m => m.Text));
        }

        [Fact]
        public async Task Validate_WhenTheCheckThrows_IsInvalid()
        {
            new LicenseFileLT { LicenceBuffer = new byte[] { 1 } }.Save(Manager.LicenseFilePath);
            Manager.Check = () => throw new InvalidDataException("bad signature");

            // ReadLicense catches the check's exception and records it as a failure message
            // instead of rethrowing it.
            await Manager.ReadLicense();

            Assert.False(Manager.LicenseInfo.IsValid);
            Assert.Contains(Manager.LicenseInfo.Messages, m => m.Text == "Validate license file failed" && m.InnerException.Message == "bad signature");
        }

        [Fact]
        public void Logout_DeletesTokenAndLicenceFiles()
        {
            SaveToken();
            new LicenseFileLT { LicenceBuffer = new byte[] { 1 } }.Save(Manager.LicenseFilePath);

            Manager.Logout();

            Assert.False(File.Exists(Manager.TokenFilePath));
            Assert.False(File.Exists(Manager.LicenseFilePath));
            // The single message shows Logout adds only its own entry.
            Assert.Equal("User Logged off successfully", Manager.LicenseInfo.Messages.Single().Text);
        }

        [Fact]
        public void CurrentUser_ComesFromTheTokenFile()
        {
            // With no token file the user name is "" and the token file is null.
            Assert.Equal("", Manager.GetUserName());
            Assert.Null(Manager.GetTokenFile());

            SaveToken("saved@b.example");

            Assert.Equal("saved@b.example", Manager.GetUserName());
            Assert.Equal(new DateTime(2031, 5, 6), Manager.GetTokenFile().Token.ExpirationDate);
        }

        [Fact]
        public void Report_ListsTheFieldsAndEveryMessage()
        {
            var info = new LicenseInfo { IsValid = true, FeatureCode = 7 };
            info.AddMessage(LicenseInfo.MessageSeverity.Info, "first");
            info.AddMessage(LicenseInfo.MessageSeverity.Error, "second", new Exception("cause"));

            var report = info.ToString();

            Assert.Contains("IsValid:\tTrue\r\n", report);
            Assert.Contains("FeatureCode:\t7\r\n", report);
            // Messages come after the fields, each on its own line, and an inner exception's
            // message follows on a tab-indented line.
            Assert.EndsWith("Messages: \r\nfirst\r\nsecond\r\n\tcause", report);
        }
    }
}
