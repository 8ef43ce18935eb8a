// Stand-in server program: StandInServer.exe [port] [data directory] [TempPipe step ms]; Ctrl+C or
// Enter stops it.
using System;
using System.IO;
using System.Threading;

namespace StandInServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 52822;
            string data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "State");
            using (var server = new Server(port, data))
            using (var pipe = new TempPipe(args.Length > 2 ? int.Parse(args[2]) : 60000))
            {
                server.Start();
                pipe.Start();
                Console.WriteLine($"Stand-in server on http://localhost:{port}/, data in {data}");
                if (Console.IsInputRedirected)
                    Thread.Sleep(Timeout.Infinite);
                else
                    Console.ReadLine();
            }
        }
    }
}
