/*
 * Base license manager that subclasses complete with an app id, title, HTTP client, hardware id
 * and the license check itself. CreateTokenFile logs in to the license server and saves an
 * encrypted token file. GetLicenseFileContentAsync uses that token to download the license bytes
 * into a per-app license file. ValidateLicense repeats download and validation, showing a WPF
 * login dialog on an STA thread between passes, then raises OnValidateLicenseFinished. Each step
 * appends messages to the current LicenseInfo and writes through Log to both the in-memory logger
 * and a daily log file.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Ixsato.Licence.ClientServices.REST.Common;
using Ixsato.Licence.Database.Enums;
using Ixsato.Licence.Services.Models;
using Ixsato.Licence.ClientServices.REST;
using Ixsato.LicenseLT.UI;
using CreateUserInfo = Ixsato.Licence.Services.Models.CreateUserInfo;
using UserSettings = Ixsato.Licence.Services.Models.UserSettings;

namespace Ixsato.LicenseLT
{
    /// <summary>
    /// LicenseManagerLT base class for services.
    /// </summary>
    public abstract class LicenseManagerBase : ILicenseManagerLT
    {
        protected object _lock = new object();

        /// <summary>
        /// Keeps every line Log writes, in memory, next to the file copy.
        /// </summary>
        public StringBuilder logger = new StringBuilder();

        /// <summary>
        /// License info updated after every license validation action.
        /// </summary>
        public LicenseInfo LicenseInfo { get; private set; } = new LicenseInfo();

        /// <summary>
        /// Picks the license file name and the log file name, and is sent to the server when the
        /// license is requested.
        /// </summary>
        public abstract int AppId { get; }

        public abstract string Title { get; }

        /// <summary>
        /// License file location depends on <see cref="AppId"/>. 
        /// </summary>
        public string LicenseFilePath => LicensePaths.LicenceFilePath(AppId.ToString());

        /// <summary>
        /// Not keyed by AppId, so every app under the same user profile shares one token file.
        /// </summary>
        public string TokenFilePath => LicensePaths.TokenFilePath;

        /// <summary>
        /// Recomputed on each access with today's date, so a process running past midnight starts
        /// writing to a new file.
        /// </summary>
        private string LogFile => LicensePaths.LogFile(AppId.ToString());

        /// <summary>
        /// Read again each time a REST client is built in the methods below.
        /// </summary>
        public abstract IHttpClient GetHttpClient { get; }

        public abstract int GetFeatureCode();

        public abstract string GetHardwareId();

        public abstract DateTime GetLicenseExpirationDate();

        public abstract DateTime GetLicenseOfflineExpirationDate();

        public string GetUserName() => GetUserNameFromToken();

        /// <summary>
        /// Returns null only when the file is absent; decrypt or deserialize errors propagate.
        /// </summary>
        public TokenFileV4 GetTokenFile()
        {
            if (!File.Exists(TokenFilePath))
            {
                return null;
            }
            return TokenFileV4.Load(TokenFilePath);
        }

        /// <summary>
        /// Check user name and password and store it to token file.
        /// </summary>
        /// <param name="userName">User name.</param>
        /// <param name="password">Password.</param>
        public virtual async Task CreateTokenFile(string userName, string password)
        {
            if (string.IsNullOrEmpty(userName)) throw new ArgumentNullException(nameof(userName), "User name can't be empty");

            // Two separate try blocks tell a server failure apart from a disk failure in the
            // message. Both record an Error, log it and rethrow the original exception to the
            // caller.
            Token token;
            try
            {
                var cs = new AuthenticationClient(GetHttpClient);
                var authenticate = Authenticate.CreateForApplication(userName, password, GetHardwareId());
                token = await cs.LoginAsync(authenticate);
                Log("Token obtained from license server");
            }
            catch (Exception e)
            {
                var message = "Obtain token fom license server failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                Log(message, e);
                throw;
            }

            try
            {
                // Marks the saved token as Connected; TokenType keeps its default.
                var tokenFile = new TokenFileV4 { Token = token, TokenState = Ixsato.Licence.Common.Licence.TokenState.Connected };
                tokenFile.Save(TokenFilePath);

                Log("Token file saved");
            }
            catch (Exception e)
            {
                var message = "Save token file to disk failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                Log(message, e);
                throw;
            }
        }

        /// <summary>
        /// Deletes the token file and then the license file; a failure on the first does not stop
        /// the second. A missing file counts as success. The success message appears only if
        /// neither delete threw, and the caught exceptions themselves are not kept.
        /// </summary>
        public virtual void Logout()
        {
            var success = true;

            if (File.Exists(TokenFilePath))
            {
                try
                {
                    File.Delete(TokenFilePath);
                }
                catch
                {
                    var message = "Error appear, when trying to update/delete Token file";
                    LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message);
                    Log(message);
                    success = false;
                }
            }

            if (File.Exists(LicenseFilePath))
            {
                try
                {
                    File.Delete(LicenseFilePath);
                }
                catch
                {
                    var message = "Error appear, when trying to update/delete License file";
                    LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message);
                    Log(message);
                    success = false;
                }
            }

            if (success)
            {
                var message = "User Logged off successfully";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, message);
                Log(message);
            }
        }

        /// <summary>
        /// Registers one user with email userName and language "en". If the first returned entry
        /// has Exists set, it returns the Warn mailbox message. Otherwise it returns an empty
        /// Message with null Text and Severity Info, the enum's first value.
        /// </summary>
        public async Task<LicenseInfo.Message> CreateUser(string userName)
        {
            if (string.IsNullOrEmpty(userName))
                throw new ArgumentNullException(nameof(userName), "User name can't be empty");

            var cs = new UsersClient(GetHttpClient);
            var uInfo = new CreateUserInfo[] { new CreateUserInfo { Email = userName, Settings = new UserSettings { LanguageCode = "en" } } };
            var createdInfos = await cs.CreateUsersAsync(uInfo);
            return createdInfos.Length > 0 && createdInfos[0].Exists ?
                new LicenseInfo.Message
                {
                    Text = "User account created\r\nCheck your mailbox and put your password to obtain the trial license.",
                    Severity = LicenseInfo.MessageSeverity.Warn
                }
                : new LicenseInfo.Message();
        }

        /// <summary>
        /// GetLicenceFile.
        /// </summary>
        public virtual async Task GetLicenseFileContentAsync()
        {
            // Never throws. Each failure is recorded as an Error and the method returns, so
            // ValidateLicense goes on to validate whatever license file is already on disk. The
            // outer catch covers a missing or unreadable token file.
            try
            {
                Log("start");
                var cs = new LicencesClient(GetHttpClient);
                if (!File.Exists(TokenFilePath)) throw new FileNotFoundException("Token file not found.", TokenFilePath);
                var token = TokenFileV4.Load(TokenFilePath).Token;
                // The request always uses LicenceType.Single. Despite the variable name, this
                // value is separate from GetFeatureCode.
                var featureCode = LicenceType.Single;
                Log($"AppId: {AppId}");
                byte[] licenceBuffer = Array.Empty<byte>();
                try
                {
                    licenceBuffer = await cs.GetLicenceTokenAsync(token, AppId, featureCode);
                    Log("License file obtained");
                }
                catch (Exception e)
                {
                    var message = "License can't be obtained from License server";
                    LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                    Log(message, e);
                    return;
                }

                var licenseFile = new LicenseFileLT { LicenceBuffer = licenceBuffer };
                try
                {
                    licenseFile.Save(LicenseFilePath);
                    Log("License file saved");
                }
                catch (Exception e)
                {
                    var message = "Save the license file failed";
                    LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message);
                    Log(message, e);
                    return;
                }
                // Reached only when both the download and the save succeeded.
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, "License obtained from License server successfully");
                Log("Successful");
            }
            catch (Exception e)
            {
                var message = "Obtain the license file failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                Log(message, e);
            }
        }

        /// <summary>
        /// Raised at the end of ValidateLicense on whatever thread runs that point; exceptions
        /// thrown by handlers are logged and swallowed.
        /// </summary>
        public event OnValidateLicenseFinishedHandler OnValidateLicenseFinished;

        /// <summary>
        /// skipLoginDialog is true, so this never shows the login dialog.
        /// </summary>
        public virtual async Task ReadLicense()
        {
            await ValidateLicense(true);
        }

        /// <summary>
        /// Inside ValidateLicense, Successful and Failed start another pass, while Canceled and
        /// Unknown end the loop.
        /// </summary>
        public enum ShowLoginDialogResult
        {
            Unknown,
            Successful,
            Canceled,
            Failed
        }

        /// <summary>
        /// Returns at once and does the work on a new STA thread. ValidateLicense is passed true so
        /// it shows no second dialog. It is not awaited, so its code after the first incomplete
        /// await runs on a thread-pool thread.
        /// </summary>
        public void StartShowLoginDialog(bool validateLicenseAfter = true, IntPtr owner = default)
        {
            StaThreadWrapper(() =>
            {
                ShowLoginDialog(owner);
                if (validateLicenseAfter)
                    ValidateLicense(true, owner);
            });
        }

        /// <summary>
        /// With skipLoginDialog false, the loop may show the dialog later from a pool thread;
        /// ShowLoginDialog handles that by hopping to its own STA thread.
        /// </summary>
        public void StartValidateLicense(bool skipLoginDialog = false, IntPtr owner = default)
        {
            StaThreadWrapper(() => { ValidateLicense(skipLoginDialog, owner); });
        }

        /// <summary>
        /// Each pass downloads the license, then validates it, and stops at once if it is valid or
        /// skipLoginDialog is set. Otherwise the dialog result decides whether to retry. Example:
        /// the first pass finds no license file, and the user logs in, giving Successful. The
        /// second pass then downloads with the new token; if that validates, the loop ends.
        /// </summary>
        public virtual async Task ValidateLicense(bool skipLoginDialog = false, IntPtr owner = default)
        {
            Log("Start");
            var hardwareId = GetHardwareId();
            Log(hardwareId);
            var userName = GetUserName();
            Log(userName);

            var goAgain = true;
            do
            {
                // A fresh LicenseInfo per pass means messages and dates describe only the last
                // pass, and references taken earlier stop updating.
                LicenseInfo = new LicenseInfo();
                await GetLicenseFileContentAsync();

                if (ValidateLicenseFileInternal() || skipLoginDialog)
                {
                    break;
                }

                switch (ShowLoginDialog(owner))
                {
                    case ShowLoginDialogResult.Unknown:
                        goAgain = false;
                        break;
                    case ShowLoginDialogResult.Successful:
                        goAgain = true;
                        break;
                    case ShowLoginDialogResult.Canceled:
                        goAgain = false;
                        break;
                    case ShowLoginDialogResult.Failed:
                        goAgain = true;
                        break;
                    default:
                        goAgain = false;
                        break;
                }
            }
            while (goAgain);

            // Added to the LicenseInfo of the final pass.
            LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, "Finished");

            try
            {
                // Passes the same LicenseInfo instance that the property now holds.
                OnValidateLicenseFinished?.Invoke(this, new OnValidateLicenseFinishedHandlerArgs(LicenseInfo.IsValid, LicenseInfo));
            }
            catch (Exception e)
            {
                Log("OnValidateLicenseFinished failed", e);
            }
        }

        /// <summary>
        /// Validate license file and takes valid license state.
        /// </summary>
        /// <returns>Valid license state.</returns>
        public abstract bool ValidateLicenseFile();

        /// <summary>
        /// Ensures the log folder exists, then writes a timestamped line with the calling member's
        /// name. For an exception, its full ToString, including the stack trace, follows on the
        /// next line. An IO error from AppendAllText propagates to the caller.
        /// </summary>
        protected void Log(string message, Exception exception = null, [CallerMemberName] string method = "")
        {
            Directory.CreateDirectory(LicensePaths.LogDirectoryPath);
            var fullMessage = $"[{DateTime.Now}]\t{method}:\t{message}";
            if (exception != null) fullMessage += "\r\n" + exception;
            logger.AppendLine(fullMessage);

            File.AppendAllText(LogFile, fullMessage + "\r\n");
        }

        /// <summary>
        /// Get user name from token file.
        /// </summary>
        /// <returns>Name from token.</returns>
        private string GetUserNameFromToken()
        {
            // Returns "" when there is no token file or the token is null, and the result is null
            // if UserMail is null. Load errors are logged and swallowed.
            var fullUserName = "";
            try
            {
                if (File.Exists(TokenFilePath))
                {
                    var token = TokenFileV4.Load(TokenFilePath).Token;
                    if (token != null) fullUserName = token.UserMail;
                }
            }
            catch (Exception e)
            {
                Log("Get userName failed. " + e.Message);
            }

            return fullUserName;
        }

        private ShowLoginDialogResult ShowLoginDialog(IntPtr owner = default)
        {
            // WPF windows need an STA thread. From any other apartment, the method reruns itself
            // on a new STA thread and blocks on Join until that thread sets the result.
            if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
            {
                var staResult = ShowLoginDialogResult.Unknown;
                StaThreadWrapper(() => staResult = ShowLoginDialog(owner)).Join();
                return staResult;
            }

            // Stays null only if building or showing the window throws. That maps to Failed and
            // records a second "Login user failed" message after the one from the catch.
            bool? defaultDialogResult = null;
            ShowLoginDialogResult result;
            string message;
            try
            {
                var wd = new AuthenticationView(this, Title);
                // EnsureHandle creates the window handle before it is shown, so a native owner
                // handle can be attached and the dialog centred over it.
                if (owner != default)
                {
                    var interop = new System.Windows.Interop.WindowInteropHelper(wd);
                    interop.EnsureHandle();

                    interop.Owner = owner;
                    wd.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                }


                // WPF returns false when the window is closed without DialogResult being set, so
                // closing the window counts as Canceled.
                defaultDialogResult = wd.ShowDialog();
                Log($"defaultDialogResult: {defaultDialogResult}");
            }
            catch (Exception e)
            {
                message = "Login user failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                Log(message, e);
            }

            if (defaultDialogResult == true)
            {
                message = "Login successful";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, message);
                Log(message);
                result = ShowLoginDialogResult.Successful;
            }
            else if (defaultDialogResult == false)
            {
                message = "Login was canceled by user";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Warn, message);
                Log(message);
                result = ShowLoginDialogResult.Canceled;
            }
            else
            {
                message = "Login user failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message);
                Log(message);
                result = ShowLoginDialogResult.Failed;
            }
            Log($"DialogResult: {result}");
            return result;
        }

        /// <summary>
        /// A new Thread is a foreground thread, so it keeps the process alive until the action
        /// returns. The thread is returned so callers can Join it.
        /// </summary>
        private static Thread StaThreadWrapper(Action action)
        {
            var thread = new Thread(o =>
            {
                action.Invoke();
            });

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return thread;
        }
        
        /// <summary>
        /// A missing license file gives an Info message and false without calling
        /// ValidateLicenseFile.
        /// </summary>
        private bool ValidateLicenseFileInternal()
        {
            var valid = false;

            if (!File.Exists(LicenseFilePath))
            {
                var message = "License file not found at: " + LicenseFilePath;
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, message);
                Log(message);
                return false;
            }

            try
            {
                // valid is set before the date and feature getters run. If one of them throws, the
                // method still returns the earlier result and logs an Error; the remaining fields
                // keep their defaults.
                valid = ValidateLicenseFile();
                LicenseInfo.IsValid = valid;
                LicenseInfo.ContractExpirationDate = GetLicenseExpirationDate();
                LicenseInfo.OfflineExpirationDate = GetLicenseOfflineExpirationDate();
                LicenseInfo.FeatureCode = GetFeatureCode();
                var message = "Validate license file successful";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Info, message);
                Log(message);
            }
            catch (Exception e)
            {
                var message = "Validate license file failed";
                LicenseInfo.AddMessage(LicenseInfo.MessageSeverity.Error, message, e);
                Log(message, e);
            }

            return valid;
        }

        /// <summary>
        /// Immutable snapshot of the result passed to OnValidateLicenseFinished handlers.
        /// </summary>
        public class OnValidateLicenseFinishedHandlerArgs
        {
            public OnValidateLicenseFinishedHandlerArgs(bool isValid, LicenseInfo licenseInfo)
            {
                IsValid = isValid;
                LicenseInfo = licenseInfo;
            }

            public bool IsValid { get; }
            public LicenseInfo LicenseInfo { get; }
        }

        /// <summary>
        /// ValidateLicenseFinisedHandler
        /// </summary>
        public delegate void OnValidateLicenseFinishedHandler(object sender, OnValidateLicenseFinishedHandlerArgs args);
    }
}
