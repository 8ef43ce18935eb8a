/*
 * Request body that Software.Register sends to complete a pending registration. It combines the
 * assembly name and version parts with the directory user's details and both password fields as
 * the caller filled them.
 */
namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    public class LDAPRegisterModel
    {

        public string Assembly { get; set; }
        public int MajorV { get; set; }
        public int MinorV { get; set; }
        public int BuildV { get; set; }
        public int EmployeeId { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string Username { get; set; }
        public string DomainName { get; set; }
        public string Password { get; set; }
        public string ConfirmPassword { get; set; }
    }
}
