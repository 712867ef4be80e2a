using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace EventSvcHost
{
    // Does the WCF service host's part for EventSvcLib: opens each service at the addresses of
    // App.config, prints them, and runs until stopped.
    public static class Program
    {
        public static void Main()
        {
            foreach (Type service in new[] { typeof(EventSvcLib.Service1), typeof(EventSvcLib.myEventsSyncService), typeof(EventSvcLib.EvtSvc) })
            {
                ServiceHost host = new ServiceHost(service);
                host.Open();
                foreach (ServiceEndpoint endpoint in host.Description.Endpoints)
                    Console.WriteLine("{0} at {1}", service.Name, endpoint.Address.Uri);
            }
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
