// Stand-in for the licence server: it always refuses. Nothing may make it answer yes.
using System.Reflection;

namespace Jaltelio.Common.Ui.GenesisToolBox.Infrastructure
{
    public static class Access
    {
        public static bool HasAccess(AssemblyName assemblyName) => false;
    }
}
