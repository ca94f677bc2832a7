// Stand-in for the CSV viewer's web API server: see WebApiServer.cs.
using System;
using System.IO;
using System.Threading;

namespace Bravevio.WebApiStandIn
{
    public static class Program
    {
        /// <summary>Usage: Bravevio.WebApiStandIn.exe PORT [DATA_FOLDER]</summary>
        public static void Main(string[] args)
        {
            var port = int.Parse(args[0]);
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            using (new WebApiServer(port, data))
            {
                Console.WriteLine($"web API stand-in on http://127.0.0.1:{port}/ with {data}");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
