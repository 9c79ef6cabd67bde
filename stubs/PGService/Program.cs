// Stand-in for the PG WCF service: hosts PGService with basicHttpBinding at the address of the
// setting PGServiceAddress (this program's or the tests' configuration), and answers
// GET /clientaccesspolicy.xml, which the Silverlight build needs to call it from its page.
using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace IxtaVel.PG.Service
{
    public static class Program
    {
        private static ServiceHost objHost;

        /// <summary>
        /// Starts the service once, over the data of PGData.xml beside this program.
        /// </summary>
        public static void Start()
        {
            if (objHost != null)
                return;
            string strAddress = ConfigurationManager.AppSettings["PGServiceAddress"];
            string strDataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PGData.xml");

            objHost = new ServiceHost(new PGService(PGData.Load(strDataFile)), new Uri(strAddress));
            BasicHttpBinding objBinding = new BasicHttpBinding();
            objBinding.MaxReceivedMessageSize = int.MaxValue;
            objHost.AddServiceEndpoint(typeof(IPGService), objBinding, "PGWCF.svc");
            objHost.AddServiceEndpoint(typeof(IClientAccessPolicy), new WebHttpBinding(), string.Empty).Behaviors.Add(new WebHttpBehavior());
            objHost.Open();
        }

        /// <summary>
        /// Stops the service; Start opens it again over the data of PGData.xml.
        /// </summary>
        public static void Stop()
        {
            objHost.Close();
            objHost = null;
        }

        public static void Main()
        {
            Start();
            Console.WriteLine("PG service stand-in listening at " + objHost.BaseAddresses[0] + "PGWCF.svc; press Enter to stop.");
            Console.ReadLine();
            Stop();
        }
    }
}
