// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System;
using System.ServiceModel;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// The same service contract on the wire, as Begin/End pairs for the calls made that way.
    /// </summary>
    [ServiceContract(Name = "WCFService", Namespace = "urn:WindnTrees.ICRUDS")]
    public interface IWCFServiceAsync<T>
    {
        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginRead(object key, AsyncCallback callback, object state);
        T EndRead(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginUpdate(T entity, AsyncCallback callback, object state);
        T EndUpdate(IAsyncResult result);

        [OperationContract(AsyncPattern = true)]
        IAsyncResult BeginMethodSearchObject(SearchInput input, string target, AsyncCallback callback, object state);
        object EndMethodSearchObject(IAsyncResult result);
    }
}
