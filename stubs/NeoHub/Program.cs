// Stand-in for the neoHub device, as a console program:
//   dotnet run --project stubs/NeoHub -- <address> <api token> [data file]
using System;
using System.IO;
using System.Threading;

namespace NeoHub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: NeoHub <address> <api token> [data file]");
                return 2;
            }

            var dataFile = args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "hub.json");
            using (new NeoHubServer(args[0], args[1], dataFile))
            {
                Console.WriteLine("neoHub: listening on wss://{0}:{1}", args[0], NeoHubServer.Port);
                Thread.Sleep(Timeout.Infinite);
            }

            return 0;
        }
    }
}
