using System;
using System.Configuration;

namespace POSApplication
{
    /// <summary>
    /// Builds the address of a back-end service from the IPAddress and TCPPort settings.
    /// </summary>
    public static class ChannelsAndBindingsUtil
    {
        /// <summary>
        /// The address of the service at the path, net.tcp://IPAddress:TCPPort/path. Callers pass
        /// false for some services; the address is the same either way.
        /// </summary>
        public static string GetServiceAddress(string servicePath, bool session = true)
        {
            return String.Format("net.tcp://{0}:{1}/{2}", ConfigurationManager.AppSettings["IPAddress"], ConfigurationManager.AppSettings["TCPPort"], servicePath);
        }
    }
}
