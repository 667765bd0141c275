/*
 * WCF service contract that the client's channel uses to list files remotely.
 */
using System.ServiceModel;

namespace ALVERA {
    [ServiceContract(Namespace = "http://ALVERA")]
    public interface IFileView {
        [OperationContract]
        string[] GetFiles(string path, string pattern);
    }
}
