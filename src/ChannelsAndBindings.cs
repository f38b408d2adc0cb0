using System;
using System.ServiceModel;
using System.Xml;
using WindnTrees.ICRUDS;

namespace POSApplication
{
    /// <summary>
    /// Channel factories of the service contracts over net.tcp, with quotas large enough for
    /// lists that carry pictures.
    /// </summary>
    public static class ChannelsAndBindings<T>
    {
        /// <summary>
        /// A factory of plain channels. The callers' second argument asks for nothing more.
        /// </summary>
        public static ChannelFactory<IWCFService<T>> GetTCPChannelFactory(string address, bool? local = null)
        {
            return new ChannelFactory<IWCFService<T>>(Binding(), address);
        }

        /// <summary>
        /// A factory of channels a session client keeps for all its calls.
        /// </summary>
        public static ChannelFactory<IWCFService<T>> GetTCPSessionChannelFactory(string address)
        {
            return new ChannelFactory<IWCFService<T>>(Binding(), address);
        }

        public static ChannelFactory<IWCFServiceAsync<T>> GetTCPChannelAsyncFactory(string address)
        {
            return new ChannelFactory<IWCFServiceAsync<T>>(Binding(), address);
        }

        public static ChannelFactory<IWCFServiceAsync<T>> GetTCPSessionChannelAsyncFactory(string address)
        {
            return new ChannelFactory<IWCFServiceAsync<T>>(Binding(), address);
        }

        private static NetTcpBinding Binding()
        {
            return new NetTcpBinding(SecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(20)
            };
        }
    }
}
