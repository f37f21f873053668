/*
 * Hosts the service from a console: Start opens it at the chosen address, and Main closes it after
 * Enter is read.
 */
using System;
using System.ServiceModel;

namespace DemoService {
    public static class Program {

        //Creates the host for DemoService with one SOAP endpoint at the address and opens it
        public static ServiceHost Start(string address) {
            ServiceHost host = new ServiceHost(typeof(DemoService));
            host.AddServiceEndpoint(typeof(IDemoService), new BasicHttpBinding(), address);
            // Endpoints must be added before Open; the caller then owns closing the returned host.
            host.Open();
            return host;
        }

        public static void Main(string[] args) {
            // With no arguments, the local default address on port 8080 is used.
            string address = args.Length > 0 ? args[0] : "http://localhost:8080/DemoService";
            ServiceHost host = Start(address);
            Console.WriteLine("DemoService listens at " + address + "; press Enter to stop.");
            Console.ReadLine();
            host.Close();
        }
    }
}
