/*
 * Console client that connects to a self-hosted WCF service at a fixed local URL, asks it for the
 * files in one directory that match a wildcard pattern, and prints each returned name. The proxy
 * is built from the IFileView contract and stays open until a key is pressed, then it is closed
 * through its IChannel interface.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ALVERA {
    class Client {
        private static IFileView CreateServiceChannel(string url) {
            // No security, reliable sessions off; the service endpoint must use a
            // matching binding or calls fail.
            var binding = new WSHttpBinding(SecurityMode.None, false);
            var endpoint = new EndpointAddress(url);
            var factory = new ChannelFactory<IFileView>(binding, endpoint);
            return factory.CreateChannel();
        }

        static void Main() {
            Console.Write("\n  Client of SelfHosted Strings service");
            Console.Write("\n ======================================\n");

            var fileView = CreateServiceChannel(
                "http://localhost:8080/FileView"
            );

            var path = "c:\\temp";
            var pattern = "*.*";
            // The call goes to the remote service, and it throws if nothing is listening at the
            // endpoint URL.
            string[] filesFound = fileView.GetFiles(path, pattern);
            foreach (var file in filesFound)
                Console.Write("\n  {0}", file);

            Console.Write("\n\n  Press key to terminate client");
            // Waits here so the output stays visible before the channel closes.
            Console.ReadKey();
            Console.Write("\n\n");

            (fileView as IChannel).Close();
        }
    }
}
