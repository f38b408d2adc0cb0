// Stand-in for the back-end service (not part of the product): the console program.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace POSServer
{
    static class Program
    {
        /// <summary>
        /// Seeds the store from seed.xml beside the program and serves until stopped.
        /// </summary>
        static void Main()
        {
            Store.Seed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            var hosts = Server.Start(ConfigurationManager.AppSettings["IPAddress"], ConfigurationManager.AppSettings["TCPPort"]);
            Console.WriteLine("POSServer stand-in serving {0} services; stop it with Ctrl+C.", hosts.Count);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
