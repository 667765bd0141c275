using System;

using System.ServiceModel;

namespace ALVERA
{
  // Define interface for a service that returns file names.
  // ----------------------------------------------------
  [ServiceContract(Namespace = "http://ALVERA")]
  public interface IFileView
  {
    [OperationContract]
    string[] GetFiles(string path, string pattern);
  }
  // Define class implementing interface for hosted service
  // ------------------------------------------------------
  [ServiceBehavior]
  public class FileView : IFileView
  {
    public string[] GetFiles(string path, string pattern)
    {
      // Returns full paths matching the wildcard pattern, an empty array when none match; a
      // missing directory throws.
      string[] files = System.IO.Directory.GetFiles(path, pattern);

      // Strip directories so callers see bare names, e.g. "C:\data\a.txt" becomes "a.txt".
      for (int i = 0; i < files.Length; ++i)
        files[i] = System.IO.Path.GetFileName(files[i]);
      return files;
    }
    // create service host with a WSHttp endpoint at the given url
    // ---------------------------------------------------------------------
    static ServiceHost CreateServiceHost(string url)
    {
      // no security: message security is overly heavy duty,
      // not needed for this application

      WSHttpBinding binding = new WSHttpBinding(SecurityMode.None, false);
      Uri uri = new Uri(url);
      ServiceHost host = new ServiceHost(typeof(FileView), uri);
      // The endpoint sits at the base address, so clients need this url and an unsecured WSHttp
      // binding.
      host.AddServiceEndpoint(typeof(IFileView), binding, uri);
      return host;
    }

    public static void Main()
    {
      ServiceHost host = CreateServiceHost("http://localhost:8080/FileView");
      host.Open();
      Console.Write("\n  SelfHosted FileView Service started");
      Console.Write("\n =====================================\n");
      Console.Write("\n  Press key to terminate service:\n");
      // Requests are served only while this blocks.
      Console.ReadKey();
      Console.Write("\n");
      host.Close();
    }
  }
}
