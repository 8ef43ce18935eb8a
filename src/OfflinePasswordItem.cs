/*
 * Pairs a PCB id with a password as two settable strings; the parameterless constructor leaves
 * both null.
 */
namespace Jaltelio.Common.Ui.GenesisToolBox
{
    public class OfflinePasswordItem
    {
        public OfflinePasswordItem()
        {
        }

        public OfflinePasswordItem(string pcbID, string password)
        {
            PcbID = pcbID;
            Password = password;
        }

        public string PcbID { get; set; }

        public string Password { get; set; }
    }
}
