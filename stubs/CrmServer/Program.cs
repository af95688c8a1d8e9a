// Stand-in for the CRM's mobile REST API, which can't be had here: command-line host.
using System;
using System.Globalization;
using System.Threading;

namespace CrmServer
{
    public static class Program
    {
        /// <summary>CrmServer.exe PORT [LIFETIME]: LIFETIME of access tokens in minutes, or in seconds with an "s" suffix (default 30).</summary>
        public static int Main(string[] args)
        {
            int port;
            TimeSpan life;
            if (args.Length < 1 || !int.TryParse(args[0], out port) || !TryLifetime(args.Length > 1 ? args[1] : "30", out life))
            {
                Console.Error.WriteLine("usage: mono CrmServer.exe PORT [ACCESS_TOKEN_LIFETIME: minutes, or seconds as e.g. 20s; default 30]");
                return 2;
            }
            var server = new Server(Server.DefaultDataFile, life) { Log = Console.Out };
            server.Start(port);
            Console.WriteLine("CrmServer on http://127.0.0.1:" + port + "/, access tokens live " + life.TotalSeconds + " s");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        static bool TryLifetime(string s, out TimeSpan life)
        {
            bool seconds = s.EndsWith("s", StringComparison.OrdinalIgnoreCase);
            double n;
            bool ok = double.TryParse(seconds ? s.Substring(0, s.Length - 1) : s, NumberStyles.Float, CultureInfo.InvariantCulture, out n) && n > 0;
            life = ok ? TimeSpan.FromSeconds(seconds ? n : n * 60) : TimeSpan.Zero;
            return ok;
        }
    }
}
