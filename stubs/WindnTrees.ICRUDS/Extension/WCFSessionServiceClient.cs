// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.ServiceModel;

namespace WindnTrees.ICRUDS.Extension
{
    /// <summary>
    /// Client that keeps one channel, its session, for all its calls, so that a session signed in
    /// with "Authenticate" stays signed in.
    /// </summary>
    public class WCFSessionServiceClient<T> : WCFServiceClient<T>
    {
        private IWCFService<T> m_Channel;

        public WCFSessionServiceClient(ChannelFactory<IWCFService<T>> factoryService, ChannelFactory<IWCFServiceAsync<T>> factoryServiceAsync = null, string name = "")
            : base(factoryService, name)
        {
            FactoryServiceAsync = factoryServiceAsync;
        }

        public WCFSessionServiceClient(ChannelFactory<IWCFServiceAsync<T>> factoryServiceAsync, ChannelFactory<IWCFServiceAsync<T>> sessionFactoryServiceAsync = null, string name = "")
            : base(factoryServiceAsync, name)
        {
        }

        protected override R Call<R>(Func<IWCFService<T>, R> call)
        {
            return CallKept(ref m_Channel, () => FactoryService, factory => FactoryService = factory, call);
        }
    }
}
