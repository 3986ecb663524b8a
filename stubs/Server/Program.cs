// Stand-in for the photo-sharing service, which cannot be had here: see Host.
using System;
using System.Threading;

namespace Server
{
    public static class Program
    {
        /// <summary>
        /// Serves the service at the address given, by default http://127.0.0.1:8080/, until the
        /// process is stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:8080/";
            new Host().Start(prefix);
            Console.WriteLine("Serving on {0}", prefix);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
