// Stand-in for the sign-in service (LaaProductionWeb/API): users kept in users.json, holding
// password hashes only; registration adds one. Tokens live in memory until the server stops.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace StandInServer
{
    public class User
    {
        public int EmployeeId { get; set; }
        public string Username { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string DomainName { get; set; }
        public string PasswordHash { get; set; }
        public List<string> Functions { get; set; } = new List<string>();
    }

    public class SignInService
    {
        private const string Api = "/LaaProductionWeb/API";
        private const string File = "users.json";
        private readonly string data;
        private readonly object sync = new object();
        private readonly List<User> users;
        private readonly ConcurrentDictionary<string, User> sessions = new ConcurrentDictionary<string, User>();

        public SignInService(string dataDirectory)
        {
            data = dataDirectory;
            users = Server.Load<User>(data, File);
        }

        public void Register(Server server)
        {
            server.Route("POST", Api + "/Login/AD", DirectoryLogin);
            server.Route("PUT", Api + "/Login/AD", RegisterUser);
            server.Route("POST", Api + "/Login/Local", LocalLogin);
            server.Route("GET", Api + "/Login", r => Signed(r, user => Reply.Ok(DisplayName(user))));
            server.Route("PUT", Api + "/Login", r => Signed(r, user => ChangePassword(user, r)));
            server.Route("GET", Api + "/Personalization/Software/Access", r => Signed(r, user => Reply.Ok(user.Functions)));
        }

        private Reply DirectoryLogin(Request request)
        {
            int employeeId = (int?)request.Body?["EmployeeId"] ?? 0;
            lock (sync)
            {
                var user = users.FirstOrDefault(u => u.EmployeeId == employeeId);
                // An unknown directory user must register first.
                return user == null ? new Reply { Status = HttpStatusCode.Accepted } : Reply.Ok(Open(user));
            }
        }

        private Reply RegisterUser(Request request)
        {
            var body = request.Body;
            var errors = new Dictionary<string, string>();
            Require(errors, body, "Username", "Password", "ConfirmPassword");
            if (!errors.ContainsKey("ConfirmPassword") && (string)body["ConfirmPassword"] != (string)body["Password"])
                errors["ConfirmPassword"] = "The passwords do not match.";
            lock (sync)
            {
                int employeeId = (int?)body?["EmployeeId"] ?? 0;
                if (users.Any(u => u.EmployeeId == employeeId))
                    errors["EmployeeId"] = "This employee is already registered.";
                if (users.Any(u => string.Equals(u.Username, (string)body?["Username"], StringComparison.OrdinalIgnoreCase)))
                    errors["Username"] = "This user name is taken.";
                if (errors.Count > 0)
                    return Reply.Error(HttpStatusCode.BadRequest, errors);
                var user = new User
                {
                    EmployeeId = employeeId,
                    Username = (string)body["Username"],
                    FirstName = (string)body["FirstName"],
                    LastName = (string)body["LastName"],
                    Phone = (string)body["Phone"],
                    Email = (string)body["Email"],
                    DomainName = (string)body["DomainName"],
                    PasswordHash = (string)body["Password"],
                };
                users.Add(user);
                Server.Save(data, File, users);
                return Reply.Ok(Open(user));
            }
        }

        private Reply LocalLogin(Request request)
        {
            var errors = new Dictionary<string, string>();
            Require(errors, request.Body, "Username", "Password");
            if (errors.Count > 0)
                return Reply.Error(HttpStatusCode.BadRequest, errors);
            lock (sync)
            {
                var user = users.FirstOrDefault(u => string.Equals(u.Username, (string)request.Body["Username"], StringComparison.OrdinalIgnoreCase));
                if (user == null || user.PasswordHash != (string)request.Body["Password"])
                    return Reply.Error(HttpStatusCode.Unauthorized, new Dictionary<string, string> { { "Password", "Wrong user name or password." } });
                return Reply.Ok(Open(user));
            }
        }

        private Reply ChangePassword(User user, Request request)
        {
            var errors = new Dictionary<string, string>();
            Require(errors, request.Body, "oldPassword", "newPassword", "confirmPassword");
            lock (sync)
            {
                if (!errors.ContainsKey("oldPassword") && (string)request.Body["oldPassword"] != user.PasswordHash)
                    errors["oldPassword"] = "The old password is wrong.";
                if (!errors.ContainsKey("confirmPassword") && (string)request.Body["confirmPassword"] != (string)request.Body["newPassword"])
                    errors["confirmPassword"] = "The passwords do not match.";
                if (errors.Count > 0)
                    return Reply.Error(HttpStatusCode.BadRequest, errors);
                user.PasswordHash = (string)request.Body["newPassword"];
                Server.Save(data, File, users);
                return Reply.Ok(new Dictionary<string, string>());
            }
        }

        private Reply Signed(Request request, Func<User, Reply> handler) =>
            request.Token != null && sessions.TryGetValue(request.Token, out var user)
                ? handler(user)
                : Reply.Error(HttpStatusCode.Unauthorized, new Dictionary<string, string> { { "", "Not signed in." } });

        private string Open(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            sessions[token] = user;
            return token;
        }

        private static string DisplayName(User user)
        {
            var name = $"{user.FirstName} {user.LastName}".Trim();
            return name.Length > 0 ? name : user.Username;
        }

        private static void Require(Dictionary<string, string> errors, Newtonsoft.Json.Linq.JToken body, params string[] keys)
        {
            foreach (var key in keys)
                if (string.IsNullOrWhiteSpace((string)body?[key]))
                    errors[key] = "This field is required.";
        }
    }
}
