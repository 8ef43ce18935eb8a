/*
 * Holds the application's login session in static state: the bearer token, the directory user, the
 * granted functions and the display name. Initialize attempts a directory login with the current
 * user's employee id. Login signs in with a username and password, and Register completes a login
 * that Initialize reported as pending. Each successful path stores the token first and only then
 * calls GetFunctions, which returns nothing without a token; IsEnabled answers against the list it
 * returns. Logout clears the state and reruns Initialize.
 */
using Jaltelio.Common.Logic.SoftwareAccessHelper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Reflection;
using System.Security.Cryptography;
using System.DirectoryServices.AccountManagement;
using System.Text;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    internal struct SoftwareVersion
    {
        public string Name { get; internal set; }
        public int MajorV { get; internal set; }
        public int MinorV { get; internal set; }
        public int BuildV { get; internal set; }
        public string VersionString { get; }

        public AssemblyName AssemblyName { get; }

        /// <summary>
        /// The bool parameter only separates this constructor from the struct's implicit
        /// parameterless one, which would leave every member at its default; its value is not read.
        /// </summary>
        private SoftwareVersion(bool initialize)
        {
            this.AssemblyName = Assembly.GetExecutingAssembly().GetName();
            this.Name = AssemblyName.Name;
            var version = AssemblyName.Version;
            this.MajorV = version.Major;
            this.MinorV = version.Minor;
            this.BuildV = version.Build;     
            VersionString = $"{MajorV}.{MinorV}.{BuildV}";
        }

        public override string ToString() => $"Version: {VersionString}";
        /// <summary>
        /// Lets a SoftwareVersion be used wherever a string is expected, yielding the ToString
        /// text.
        /// </summary>
        public static implicit operator string(SoftwareVersion assemblyVersion) => assemblyVersion.ToString();

        public static SoftwareVersion Current = new SoftwareVersion(initialize: true);
    }

    internal static class Software
    {
        public static string UserName { get; private set; }

        /// <summary>
        /// Set by Initialize when the server answers 202 Accepted, and cleared by a successful
        /// Register.
        /// </summary>
        public static bool IsRegistrationPending { get; set; }

        private const string Bearer = "Bearer";

        private static string bearer;

        /// <summary>
        /// The directory user built by the latest Initialize, exposed so it can be completed and
        /// passed to Register.
        /// </summary>
        public static LDAPUser PendingUser => user;

        static LDAPUser user;

        /// <summary>
        /// Only checks that a non-blank token is held; the token is not validated against the
        /// server here.
        /// </summary>
        public static bool IsAutenticated => !string.IsNullOrWhiteSpace(bearer);

        public static void Initialize()
        {
            // The token is reset before the request, so any response other than 200 OK leaves the
            // session unauthenticated.
            bearer = null;
            // Constructing LDAPUser performs the directory lookup; its EmployeeId is 0 when that
            // lookup failed.
            user = new LDAPUser();
            var version = SoftwareVersion.Current;
            var response = LocalWebRequest.PostAsJson<string>(body: new LDAPLoginModel() { Assembly = version.Name, BuildV = version.BuildV, MajorV = version.MajorV, MinorV = version.MinorV, EmployeeId = user.EmployeeId },
                                            requestUri: "http://localhost:52822/LaaProductionWeb/API/Login/AD");
            // 202 Accepted stores no token and only flags that Register must complete the login.
            if (response.HttpStatusCode == HttpStatusCode.Accepted)
            {
                IsRegistrationPending = true; 
            }
            else if (response.HttpStatusCode == HttpStatusCode.OK)
            {
                // The token may arrive as a JSON string, so whitespace and surrounding quotes are
                // removed; a body of "abc", quotes included, becomes abc.
                bearer = response.Value?.Trim()?.Trim('"');
                // Must follow the token assignment, because GetFunctions returns an empty list
                // while bearer is blank.
                softwareFunctions = GetFunctions();
                if (!string.IsNullOrWhiteSpace(bearer))
                    UserName = user.FirstName + " " + user.LastName;
            }

            // "Options" is the fallback display name whenever no user name was obtained.
            if (string.IsNullOrWhiteSpace(UserName))
            {
                UserName = "Options";
            }
        }

        internal static bool ChangePassword(string oldPassword, string newPassword, string confirmPassword, out Dictionary<string, string> errors)
        {
            errors = new Dictionary<string, string>();
            // All three passwords are sent as base64 SHA-256 hashes; blank ones stay as given,
            // because ComputeBase64Hash returns them unchanged.
            var body = new {
                oldPassword = oldPassword.ComputeBase64Hash(),
                newPassword = newPassword.ComputeBase64Hash(),
                confirmPassword = confirmPassword.ComputeBase64Hash()
            };

            var requestUri = $"http://localhost:52822/LaaProductionWeb/API/Login";

            var response = LocalWebRequest.PutAsJson<Dictionary<string, string>>(body, requestUri,
                headers => headers.Authorization = $"{Bearer} {bearer}");
            var result = response.HttpStatusCode == HttpStatusCode.OK;
            if (!result) { 
                // On failure, the server's error map replaces the empty dictionary handed back to
                // the caller.
                errors = response.Errors; 
            }

            return result;
        }

        internal static bool Register(LDAPUser user, out Dictionary<string, string> errors)
        {
            errors = new Dictionary<string, string>();
            var version = SoftwareVersion.Current;
            var response = LocalWebRequest.PutAsJson<string>(body: new LDAPRegisterModel() {
                Assembly = version.Name, BuildV = version.BuildV, ConfirmPassword = user.ConfirmPassword,
                DomainName = user.DomainName, Email = user.Email, EmployeeId = user.EmployeeId, FirstName = user.FirstName,
                LastName = user.LastName, MajorV = version.MajorV, MinorV = version.MinorV, Password = user.Password,
                Phone = user.Phone, Username = user.Username},
                requestUri: "http://localhost:52822/LaaProductionWeb/API/Login/AD");

            // Only 200 OK counts as success, and the same token handling as in Initialize follows,
            // using the names of the passed user.
            var result = response.HttpStatusCode == HttpStatusCode.OK;
            if (result)
            {
                IsRegistrationPending = false;
                bearer = response?.Value?.Trim()?.Trim('"');
                softwareFunctions = GetFunctions();
                if (!string.IsNullOrWhiteSpace(bearer))
                    UserName = user.FirstName + " " + user.LastName;
            }
            else
            {
                errors = response.Errors;
            }
            return result;
        }

        /// <summary>
        /// Clears any earlier token and granted functions first, so a failed login leaves the
        /// session unauthenticated.
        /// </summary>
        public static bool Login(string username, string password, out Dictionary<string, string> errors)
        {
            bearer = null;
            softwareFunctions = Array.Empty<SoftwareFunctions>();
            errors = new Dictionary<string, string>();
            var response = LocalWebRequest.PostAsJson<string>(body: new UserLoginModel() { Username = username, Password = password, Assembly = SoftwareVersion.Current.Name, MajorV = SoftwareVersion.Current.MajorV, MinorV = SoftwareVersion.Current.MinorV, BuildV = SoftwareVersion.Current.BuildV },
                                            requestUri: "http://localhost:52822/LaaProductionWeb/API/Login/Local");
            if (response.HttpStatusCode == HttpStatusCode.OK)
            {
                // Same whitespace and quote trimming as in Initialize.
                bearer = response.Value?.Trim()?.Trim('"');
                softwareFunctions = GetFunctions();
                if (!string.IsNullOrWhiteSpace(bearer))
                {
                    var requestUri = $"http://localhost:52822/LaaProductionWeb/API/Login";
                    // The display name comes from a second, authenticated request rather than from
                    // the directory user.
                    UserName = LocalWebRequest.GetAsJson<string>(requestUri, null,
                        headers => headers.Authorization = $"{Bearer} {bearer}").Value;
                }
            }
            else
            {
                errors = response.Errors;
            }
            
            if (string.IsNullOrWhiteSpace(UserName)) {
                UserName = "Options";
            }
            // Success is judged by the stored token, so a 200 OK with a blank body still returns
            // false.
            return !string.IsNullOrWhiteSpace(bearer);
        }

        /// <summary>
        /// Granted functions of the current session; empty until a login succeeds, and reset by
        /// Login and Logout.
        /// </summary>
        private static IEnumerable<SoftwareFunctions> softwareFunctions = Array.Empty<SoftwareFunctions>();
        public static AuthenticationHeaderValue AuthorizationHeader = new AuthenticationHeaderValue(Bearer, bearer);

        public static IEnumerable<SoftwareFunctions> GetFunctions()
        {
            if (string.IsNullOrWhiteSpace(bearer))
            {
                return Array.Empty<SoftwareFunctions>();
            }
            try
            {
                var requestUri = $"http://localhost:52822/LaaProductionWeb/API/Personalization/Software/Access";
                // Any exception from the request is written to the console and turned into an
                // empty list, so a failed lookup leaves every function disabled instead of
                // propagating.
                return LocalWebRequest.GetAsJson<IEnumerable<SoftwareFunctions>>(requestUri, null,
                    headers => headers.Authorization = $"{Bearer} {bearer}").Value;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return Array.Empty<SoftwareFunctions>();
            }
        }

        /// <summary>
        /// NONE is never enabled, even if the server lists it.
        /// </summary>
        public static bool IsEnabled(SoftwareFunctions softwareFunction) => softwareFunction != SoftwareFunctions.NONE && softwareFunctions.Contains(softwareFunction);

        public static void Logout()
        {
            // Initialize below builds a fresh LDAPUser and may log in again through the directory,
            // so the session can end up authenticated after Logout.
            UserName = "Options";
            bearer = null;
            softwareFunctions = Array.Empty<SoftwareFunctions>();

            Initialize();
        }

        internal static string ComputeBase64Hash(this string plainText)
        {
            // Null, empty or whitespace input is returned unchanged rather than hashed.
            if (string.IsNullOrWhiteSpace(plainText))
            {
                return plainText;
            }

            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            using (var sha256 = SHA256.Create())
            {
                // SHA-256 yields 32 bytes, so any hashed result is a 44-character base64 string
                // ending in one "=".
                return Convert.ToBase64String(sha256.ComputeHash(bytes));
            }
        }
    }
}
