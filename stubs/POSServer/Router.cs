// Stand-in for the back-end service (not part of the product): one port for every service.
using System;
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

        public Message Process(Message request)
        {
            EndpointAddress address;
            if (!Routes.TryGetValue(request.Headers.To.AbsolutePath, out address))
                throw new FaultException("No service at " + request.Headers.To.AbsolutePath);
            var factory = new ChannelFactory<IRouter>(Server.Binding(), address);
            try
            {
                var forward = request.CreateBufferedCopy(int.MaxValue).CreateMessage();
                forward.Headers.To = address.Uri;
                var reply = factory.CreateChannel().Process(forward).CreateBufferedCopy(int.MaxValue).CreateMessage();
                factory.Close();
                return reply;
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }
    }
}
