// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.ServiceModel;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Client of one service. Synchronous calls and Begin/End pairs raise no events; their
    /// failures are exceptions. Each ...Async call raises one reply event.
    /// </summary>
    public class WCFServiceClient<T> : AbstractServiceClient<T>
    {
        private IWCFServiceAsync<T> m_AsyncChannel;

        public ChannelFactory<IWCFService<T>> FactoryService { get; protected set; }
        public ChannelFactory<IWCFServiceAsync<T>> FactoryServiceAsync { get; protected set; }

        public WCFServiceClient(ChannelFactory<IWCFService<T>> factoryService, string name = "")
        {
            FactoryService = factoryService;
        }

        public WCFServiceClient(ChannelFactory<IWCFServiceAsync<T>> factoryServiceAsync, string name = "")
        {
            FactoryServiceAsync = factoryServiceAsync;
        }

        /// <summary>
        /// Makes one call on a channel of its own.
        /// </summary>
        protected virtual R Call<R>(Func<IWCFService<T>, R> call)
        {
            var channel = OpenChannel(FactoryService);
            try
            {
                var result = call(channel);
                ((IClientChannel)channel).Close();
                return result;
            }
            catch
            {
                ((IClientChannel)channel).Abort();
                throw;
            }
        }

        /// <summary>
        /// Opens a new channel. Mono's net.tcp listener now and then leaves a new connection
        /// unanswered: a channel that is not open after a while is dropped and another one opened.
        /// </summary>
        protected static C OpenChannel<C>(ChannelFactory<C> factory)
        {
            for (int attempt = 1; ; attempt++)
            {
                C channel;
                // Mono's factory opens itself with its first channel and fails when two threads do so at once.
                lock (factory)
                    channel = factory.CreateChannel();
                var open = ((IClientChannel)channel).BeginOpen(null, null);
                if (open.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(10)) || attempt == 3)
                {
                    ((IClientChannel)channel).EndOpen(open);
                    return channel;
                }
                ((IClientChannel)channel).Abort();
                // Mono drops the factory with a channel aborted while it opens; the next try
                // gets a factory of its own.
                factory = new ChannelFactory<C>(factory.Endpoint.Binding, factory.Endpoint.Address);
            }
        }

        /// <summary>
        /// The channel Begin/End pairs run on; a faulted one is replaced.
        /// </summary>
        protected IWCFServiceAsync<T> AsyncChannel()
        {
            if (m_AsyncChannel == null || ((IClientChannel)m_AsyncChannel).State == CommunicationState.Faulted)
                m_AsyncChannel = OpenChannel(FactoryServiceAsync);
            return m_AsyncChannel;
        }

        public void ReadAsync(object key)
        {
            Run(MethodType.Read, null, () => Call(c => c.Read(key)), RaiseContentObject);
        }

        public void ListAsync(SearchInput input)
        {
            Run(MethodType.List, null, () => Call(c => c.List(input)), RaiseContentObjectList);
        }

        public void CreateAsync(T entity)
        {
            Run(MethodType.Create, null, () => Call(c => c.Create(entity)), RaiseContentObject);
        }

        public void UpdateAsync(T entity)
        {
            Run(MethodType.Update, null, () => Call(c => c.Update(entity)), RaiseContentObject);
        }

        public void DeleteAsync(T entity)
        {
            Run(MethodType.Delete, null, () => Call(c => c.Delete(entity)), RaiseContentObject);
        }

        public void MethodSearchAsync(SearchInput input, string target)
        {
            Run(MethodType.MethodSearch, target, () => Call(c => c.MethodSearch(input, target)), RaiseContentObject);
        }

        public void MethodSearchObjectAsync(SearchInput input, string target)
        {
            Run(MethodType.MethodSearchObject, target, () => Call(c => c.MethodSearchObject(input, target)), RaiseObject);
        }

        public void MethodSearchListAsync(SearchInput input, string target)
        {
            Run(MethodType.MethodSearchList, target, () => Call(c => c.MethodSearchList(input, target)), RaiseContentObjectList);
        }

        public void MethodObjectAsync(object input, string target)
        {
            Run(MethodType.MethodObject, target, () => Call(c => c.MethodObject(input, target)), RaiseObject);
        }

        public void MethodContentAsync(T input, string target)
        {
            Run(MethodType.MethodContent, target, () => Call(c => c.MethodContent(input, target)), RaiseContentObject);
        }

        public object MethodSearchObject(SearchInput input, string target)
        {
            return Call(c => c.MethodSearchObject(input, target));
        }

        public T Create(T entity)
        {
            return Call(c => c.Create(entity));
        }

        public IAsyncResult BeginMethodSearchObject(SearchInput input, string target, AsyncCallback callback = null, object state = null)
        {
            return AsyncChannel().BeginMethodSearchObject(input, target, callback, state);
        }

        public object EndMethodSearchObject(IAsyncResult result)
        {
            return AsyncChannel().EndMethodSearchObject(result);
        }

        public IAsyncResult BeginRead(string key, AsyncCallback callback, object state)
        {
            return AsyncChannel().BeginRead(key, callback, state);
        }

        public T EndRead(IAsyncResult result)
        {
            return AsyncChannel().EndRead(result);
        }

        public IAsyncResult BeginUpdate(T entity, AsyncCallback callback, object state)
        {
            return AsyncChannel().BeginUpdate(entity, callback, state);
        }

        public T EndUpdate(IAsyncResult result)
        {
            return AsyncChannel().EndUpdate(result);
        }
    }
}
