/*
 * Declares a WCF service contract with one operation that takes a path and a pattern and returns
 * strings.
 */
using System.ServiceModel;

namespace ALVERA
{
    /// <summary>
    /// The client and the service must use the same contract namespace for their messages to match.
    /// </summary>
    [ServiceContract(Namespace = "http://ALVERA")]
    public interface IFileView
    {
        [OperationContract]
        string[] GetFiles(string path, string pattern);
    }
}
