using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using ALVERA;
using System.ServiceModel;

namespace Wpf_Client
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>

    public partial class Window1 : Window
    {
        IFileView channel;

        static IFileView CreateServiceChannel(string url)
        {
            // Setting binding to communicate with server
            SecurityMode security = SecurityMode.None;
            bool reliable = false;
            // No security, reliable sessions off; the service side must use a matching
            // binding or calls fail.
            var binding = new WSHttpBinding(security, reliable);
            var endpoint = new EndpointAddress(url);

            // Creating a WCF service channel
            var channelFactory = new ChannelFactory<IFileView>(binding, endpoint);
            return channelFactory.CreateChannel();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Getting filenames from c:\temp
                string[] filenames = channel.GetFiles("C:\\temp", "*.*");
                // Adding the filenames to listbox
                listBox1.Items.Clear();
                foreach (string file in filenames)
                    listBox1.Items.Add(file);
            }
            catch (Exception)
            {// Catching exception and displaying
                // Any exception from the call lands here, not only a stopped service, so a bad
                // path or a security failure shows this same text.
                string message = "The service has shut down unexpectedly";
                MessageBox.Show(message, "Demo");
            }

        }
        #region Window
        public Window1()
        {
            InitializeComponent();
            // Using the service at localhost
            channel = CreateServiceChannel("http://localhost:8080/FileView");
        }
  
        /// <summary>
        /// A channel that has faulted, for example after a failed call, is aborted, as Close would throw.
        /// </summary>
        private void Window_Unloaded(object sender, RoutedEventArgs e)
        {
            // Closing channel
            var communication = channel as ICommunicationObject;
            if (communication.State == CommunicationState.Faulted)
                communication.Abort();
            else
                communication.Close();
        }
        #endregion
    }
}
