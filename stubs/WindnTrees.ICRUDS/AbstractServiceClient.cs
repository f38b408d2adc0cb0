// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.Collections.Generic;
using System.Threading;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// Reply events of a service client. An ...Async call runs off the caller's thread; its reply
    /// is raised on the synchronization context the client was made on (the window's thread).
    /// </summary>
    public abstract class AbstractServiceClient<T>
    {
        public delegate void ObjectDelegate(object contentObject, MethodEventArgs eventArgs);
        public delegate void ContentObjectDelegate(T contentObject, MethodEventArgs eventArgs);
        public delegate void ContentObjectListDelegate(List<T> contentObjectList, MethodEventArgs eventArgs);

        public event ObjectParamDelegate OnMessage;
        public event ObjectDelegate OnObject;
        public event ContentObjectDelegate OnContentObject;
        public event ContentObjectListDelegate OnContentObjectList;

        private readonly SynchronizationContext m_Context = SynchronizationContext.Current;

        /// <summary>
        /// Runs the call on the thread pool and hands its result, or its failure, to the reply.
        /// A failure raises OnMessage first.
        /// </summary>
        protected void Run<R>(MethodType methodType, string target, Func<R> call, Action<R, MethodEventArgs> reply)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                var eventArgs = new MethodEventArgs { MethodType = methodType, MethodInput = new MethodInput { Target = target } };
                R result = default(R);
                try
                {
                    result = call();
                }
                catch (Exception ex)
                {
                    eventArgs.Exception = true;
                    eventArgs.ExceptionMessage = ex.Message;
                }
                Post(() =>
                {
                    if (eventArgs.Exception)
                        OnMessage?.Invoke(new ActionMessage { Message = eventArgs.ExceptionMessage, MethodType = methodType });
                    reply(result, eventArgs);
                });
            });
        }

        private void Post(Action action)
        {
            if (m_Context != null)
                m_Context.Post(state => action(), null);
            else
                action();
        }

        protected void RaiseObject(object contentObject, MethodEventArgs eventArgs)
        {
            OnObject?.Invoke(contentObject, eventArgs);
        }

        protected void RaiseContentObject(T contentObject, MethodEventArgs eventArgs)
        {
            OnContentObject?.Invoke(contentObject, eventArgs);
        }

        protected void RaiseContentObjectList(List<T> contentObjectList, MethodEventArgs eventArgs)
        {
            OnContentObjectList?.Invoke(contentObjectList, eventArgs);
        }
    }
}
