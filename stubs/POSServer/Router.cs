// Stand-in for the back-end service (not part of the product): one port for every service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace POSServer
{
    [ServiceContract(Namespace = "urn:POSServer")]
    public interface IRouter
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Process(Message request);
    }

    /// <summary>
    /// Hands each message on to the service of the path it is addressed to and returns the
    /// service's reply.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class Router : IRouter
    {
        public readonly Dictionary<string, EndpointAddress> Routes = new Dictionary<string, EndpointAddress>();
        private readonly ConcurrentDictionary<string, IRouter> m_Channels = new ConcurrentDictionary<string, IRouter>();

        /// <summary>
        /// Each route keeps one channel to its service and passes one message at a time on it;
        /// the routes share the table of channels, which calls to different paths change at once.
        /// A service closes a session idle past its receive timeout and Mono leaves the channel in
        /// state Opened, so a call on it fails: that channel is dropped and the message passed
        /// once more on a new one.
        /// </summary>
        public Message Process(Message request)
        {
            string path = request.Headers.To.AbsolutePath;
            EndpointAddress address;
            if (!Routes.TryGetValue(path, out address))
                throw new FaultException("No service at " + path);
            var buffer = request.CreateBufferedCopy(int.MaxValue);
            lock (Routes[path])
            {
                for (int attempt = 1; ; attempt++)
                {
                    IRouter channel;
                    if (!m_Channels.TryGetValue(path, out channel) || ((IClientChannel)channel).State != CommunicationState.Opened && ((IClientChannel)channel).State != CommunicationState.Created)
                        m_Channels[path] = channel = Open(address);
                    var forward = buffer.CreateMessage();
                    forward.Headers.To = address.Uri;
                    try
                    {
                        return channel.Process(forward).CreateBufferedCopy(int.MaxValue).CreateMessage();
                    }
                    catch (Exception) when (attempt == 1)
                    {
                        ((IClientChannel)channel).Abort();
                        m_Channels.TryRemove(path, out channel);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a channel to a service. Mono's net.tcp listener now and then leaves a new
        /// connection unanswered: a channel that is not open after a while is dropped and another
        /// one opened.
        /// </summary>
        private static IRouter Open(EndpointAddress address)
        {
            for (int attempt = 1; ; attempt++)
            {
                var channel = new ChannelFactory<IRouter>(Server.Binding(), address).CreateChannel();
                var open = ((IClientChannel)channel).BeginOpen(null, null);
                if (open.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)) || attempt == 3)
                {
                    ((IClientChannel)channel).EndOpen(open);
                    return channel;
                }
                ((IClientChannel)channel).Abort();
            }
        }
    }
}
