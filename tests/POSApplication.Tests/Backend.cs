using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Threading;
using POSServer;
using WindnTrees.ICRUDS;

namespace POSApplication.Tests
{
    /// <summary>
    /// Hosts the back-end stand-in in the test process, on the address the client's settings
    /// name, and seeds its store anew for each test.
    /// </summary>
    static class Backend
    {
        private static List<System.ServiceModel.ServiceHost> m_Hosts;
        private static bool m_WarmedUp;

        public static void Reset()
        {
            if (m_Hosts == null)
                Start();
            Store.Seed(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml"));
            if (!m_WarmedUp)
            {
                // Mono's first call of a process takes seconds; make it before any test waits.
                Client<IDataAccess.Models.City>("lists/city").MethodSearchObject(new SearchInput(), "ListTotal");
                m_WarmedUp = true;
            }
        }

        public static void Start()
        {
            m_Hosts = Server.Start(ConfigurationManager.AppSettings["IPAddress"], ConfigurationManager.AppSettings["TCPPort"]);
        }

        /// <summary>
        /// Closes every service and opens it again, keeping the store: each open session is
        /// closed by the service, as a session idle past the service's receive timeout is.
        /// </summary>
        public static void CloseSessions()
        {
            Stop();
            Start();
        }

        /// <summary>
        /// Closes every service, as a back end that is down; Start or the next Reset opens them.
        /// </summary>
        public static void Stop()
        {
            foreach (var host in m_Hosts)
                host.Close();
            m_Hosts = null;
        }

        /// <summary>
        /// A client that raises its replies on the pool, not on the test runner's context.
        /// </summary>
        public static WCFServiceClient<T> Client<T>(string path)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new WCFServiceClient<T>(ChannelsAndBindings<T>.GetTCPChannelFactory(ChannelsAndBindingsUtil.GetServiceAddress(path)));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }
    }
}
