using System;
using System.IO;
using Jaltelio.Common.Ui.GenesisToolBox.Infrastructure;
using StandInServer;

namespace GenesisToolBox.Tests
{
    /// <summary>
    /// The stand-in server on the toolbox's port, with fresh data from the seed files.
    /// </summary>
    public abstract class StandIn : IDisposable
    {
        protected readonly string DataDirectory = Path.Combine(Path.GetTempPath(), "standin" + Guid.NewGuid().ToString("N"));
        private readonly Server server;

        protected StandIn()
        {
            _ = AppData.Genesis;
            Appsettings.ProcessStateServer = "http://localhost:52822";
            server = new Server(52822, DataDirectory);
            server.Start();
        }

        /// <summary>Stops the server; a test may stop it early to try what happens without it.</summary>
        public void Dispose() => server.Dispose();
    }
}
