// Stand-in for the maker's WCF client library WindnTrees.ICRUDS, which cannot be had here:
// only the members the program calls, written from its callers.
using System.Collections.Generic;
using System.ServiceModel;

namespace WindnTrees.ICRUDS
{
    /// <summary>
    /// The service contract, one operation for each kind of call.
    /// </summary>
    [ServiceContract(Name = "WCFService", Namespace = "urn:WindnTrees.ICRUDS")]
    public interface IWCFService<T>
    {
        [OperationContract]
        T Read(object key);

        [OperationContract]
        List<T> List(SearchInput input);

        [OperationContract]
        T Create(T entity);

        [OperationContract]
        T Update(T entity);

        [OperationContract]
        T Delete(T entity);

        [OperationContract]
        T MethodSearch(SearchInput input, string target);

        [OperationContract]
        object MethodSearchObject(SearchInput input, string target);

        [OperationContract]
        List<T> MethodSearchList(SearchInput input, string target);

        [OperationContract]
        object MethodObject(object input, string target);

        [OperationContract]
        T MethodContent(T input, string target);
    }
}
