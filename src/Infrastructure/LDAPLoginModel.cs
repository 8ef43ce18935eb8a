/*
 * Request body that Software.Initialize posts for a directory login: the assembly name, its three
 * version parts and the employee id.
 */
namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    internal class LDAPLoginModel
    {
        public string Assembly { get; set; }
        public int MajorV { get; set; }
        public int MinorV { get; set; }
        public int BuildV { get; set; }
        public int EmployeeId { get; set; }
    }
}
