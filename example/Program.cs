/*
 * Runs one licence-manager command from the first argument and prints the manager's collected
 * licence report after it. Each command blocks on the manager's async call. Any exception becomes
 * an "Error:" line and exit code 1. An unknown command or a wrong argument count prints the usage
 * and returns 2.
 */
using System;

namespace Example
{
    public static class Program
    {
        private const string Usage = "usage: Example.exe login <email> <password> | create-user <email> | validate | user | logout";

        public static int Main(string[] args)
        {
            var manager = new ExampleLicenseManager();
            var exitCode = 0;
            try
            {
                // No arguments gives the empty string, which no case matches, so it falls through
                // to the usage.
                switch (args.Length > 0 ? args[0] : "")
                {
                    // The when guard also checks the count, so "login" with a missing password
                    // goes to the default branch.
                    case "login" when args.Length == 3:
                        // GetAwaiter().GetResult() rethrows the task's own exception rather than
                        // an AggregateException, so the catch below prints the service's message.
                        manager.CreateTokenFile(args[1], args[2]).GetAwaiter().GetResult();
                        Console.WriteLine("Logged in as " + manager.GetUserName());
                        break;
                    case "create-user" when args.Length == 2:
                        Console.WriteLine(manager.CreateUser(args[1]).GetAwaiter().GetResult().Text);
                        break;
                    case "validate":
                        // The login dialog is skipped: WPF does not run under Mono.
                        manager.OnValidateLicenseFinished += (sender, e) => Console.WriteLine("IsValid: " + e.IsValid);
                        manager.ValidateLicense(skipLoginDialog: true).GetAwaiter().GetResult();
                        break;
                    case "user":
                        Console.WriteLine("User: " + manager.GetUserName());
                        var tokenFile = manager.GetTokenFile();
                        if (tokenFile != null) Console.WriteLine($"Token: {tokenFile.TokenState}, expires {tokenFile.Token?.ExpirationDate}");
                        break;
                    case "logout":
                        manager.Logout();
                        break;
                    default:
                        Console.Error.WriteLine(Usage);
                        // Returning here leaves before the report below is printed.
                        return 2;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error: " + e.Message);
                exitCode = 1;
            }
            // Reached after success and after a caught error, so the messages gathered up to a
            // failure are shown too.
            Console.WriteLine(manager.LicenseInfo);
            return exitCode;
        }
    }
}
