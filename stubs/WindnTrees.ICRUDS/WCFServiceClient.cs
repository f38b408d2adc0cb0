// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.ServiceModel;
using System.Threading.Tasks;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Client of one service. Synchronous calls and Begin/End pairs raise no events; their
    /// failures are exceptions. Each ...Async call raises one reply event.
    /// </summary>
    public class WCFServiceClient<T> : AbstractServiceClient<T>
    {
        private IWCFServiceAsync<T> m_AsyncChannel;
        private readonly object m_Keep = new object();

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
            var channel = OpenChannel(FactoryService, factory => FactoryService = factory);
            try
            {
                var result = call(channel);
                ((IClientChannel)channel).Close();
                return result;
            }
            catch (FaultException)
            {
                // The service answered: the channel is sound.
                ((IClientChannel)channel).Close();
                throw;
            }
            catch
            {
                Abort(channel, FactoryService, factory => FactoryService = factory);
                throw;
            }
        }

        /// <summary>
        /// Opens a new channel. Mono's net.tcp listener now and then leaves a new connection
        /// unanswered: a channel that is not open after a while is dropped and another one opened.
        /// </summary>
        protected static C OpenChannel<C>(ChannelFactory<C> factory, Action<ChannelFactory<C>> keep)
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
                Abort(channel, factory, renewed => keep(factory = renewed));
            }
        }

        /// <summary>
        /// Aborts a channel. Mono disposes the factory with a channel aborted, so keep hands the
        /// client a new factory for its later calls.
        /// </summary>
        protected static void Abort<C>(C channel, ChannelFactory<C> factory, Action<ChannelFactory<C>> keep)
        {
            ((IClientChannel)channel).Abort();
            keep(new ChannelFactory<C>(factory.Endpoint.Binding, factory.Endpoint.Address));
        }

        /// <summary>
        /// Makes a call on a channel the client keeps, opening one when there is none. A service
        /// closes a session idle past its receive timeout and Mono leaves the channel in state
        /// Opened, so a call on it fails: that channel is dropped and the call made once more on
        /// a new one.
        /// </summary>
        protected R CallKept<C, R>(ref C kept, Func<ChannelFactory<C>> factory, Action<ChannelFactory<C>> keep, Func<C, R> call) where C : class
        {
            for (int attempt = 1; ; attempt++)
            {
                C channel;
                lock (m_Keep)
                {
                    if (kept == null || ((IClientChannel)kept).State != CommunicationState.Opened)
                        kept = OpenChannel(factory(), keep);
                    channel = kept;
                }
                try
                {
                    return call(channel);
                }
                catch (Exception ex) when (attempt == 1 && !(ex is FaultException))
                {
                    Abort(channel, factory(), keep);
                }
            }
        }

        /// <summary>
        /// Runs a call of a Begin/End pair off the caller's thread, on the channel Begin/End
        /// pairs keep; End gives its result or throws its failure.
        /// </summary>
        private IAsyncResult Begin<R>(Func<IWCFServiceAsync<T>, R> call, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(s => CallKept(ref m_AsyncChannel, () => FactoryServiceAsync, factory => FactoryServiceAsync = factory, call), state);
            if (callback != null)
                task.ContinueWith(done => callback(done));
            return task;
        }

        private static R End<R>(IAsyncResult result)
        {
            return ((Task<R>)result).GetAwaiter().GetResult();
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
            return Begin(c => c.EndMethodSearchObject(c.BeginMethodSearchObject(input, target, null, null)), callback, state);
        }

        public object EndMethodSearchObject(IAsyncResult result)
        {
            return End<object>(result);
        }

        public IAsyncResult BeginRead(string key, AsyncCallback callback, object state)
        {
            return Begin(c => c.EndRead(c.BeginRead(key, null, null)), callback, state);
        }

        public T EndRead(IAsyncResult result)
        {
            return End<T>(result);
        }

        public IAsyncResult BeginUpdate(T entity, AsyncCallback callback, object state)
        {
            return Begin(c => c.EndUpdate(c.BeginUpdate(entity, null, null)), callback, state);
        }

        public T EndUpdate(IAsyncResult result)
        {
            return End<T>(result);
        }
    }
}
