extern alias PGService;

using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PG.Tests
{
    /// <summary>
    /// Starts the PG service stand-in on localhost and signs in client C1001 of its data file,
    /// as the hosting site does before the module opens.
    /// </summary>
    public static class Session
    {
        public static void SignIn()
        {
            PGService::IxtaVel.PG.Service.Program.Start();
            User.UserId = "C1001";
            User.GroupId = "G01";
            User.GroupCode = "G01";
            User.UserCode = "C1001";
            User.ManagerVersion = "10.0.0.0";
            User.ManagerIP = "127.0.0.1";
            User.SITemplateId = "1";
            User.ODINUser = "N";
            User.LoginThruODIN = "N";
            User.UserProduct = "IXTAVEL";
            User.OCToken = "token";
            User.OCTransactionId = "1";
            User.AllowedSegments = new List<string> { "1", "2" };
            User.AllowedProductsList = new Dictionary<string, string> { { "1", "NSE Equity" }, { "2", "NSE Derivatives" }, { "3", "MCX Commodity" }, { "8", "Mutual Fund" } };
        }

        /// <summary>
        /// In place of the service, a server that takes the requests that send makes and then drops
        /// them, so that they fail once send has subscribed to their replies; wait runs before the
        /// service starts again.
        /// </summary>
        public static void ServerFails(Action send, Action wait)
        {
            PGService::IxtaVel.PG.Service.Program.Stop();
            TcpListener objListener = new TcpListener(IPAddress.Loopback, new Uri(ConfigurationManager.AppSettings["PGServiceAddress"]).Port);
            objListener.Start();
            try
            {
                send();
            }
            finally
            {
                objListener.Stop();
            }
            try
            {
                wait();
            }
            finally
            {
                PGService::IxtaVel.PG.Service.Program.Start();
            }
        }

        /// <summary>
        /// Waits until a condition holds, for screens whose loads raise no event.
        /// </summary>
        public static void WaitUntil(Func<bool> condition)
        {
            DateTime dtEnd = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                Assert.True(DateTime.Now < dtEnd, "no reply from the service");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs a report request and returns the args its completion event carries.
        /// </summary>
        public static ReportEventArgs Report(Action<Reports> request, Action<Reports, EventHandler<ReportEventArgs>> subscribe)
        {
            ReportEventArgs objArgs = null;
            ManualResetEvent evtDone = new ManualResetEvent(false);
            Reports objReports = new Reports();
            subscribe(objReports, (sender, e) => { objArgs = e; evtDone.Set(); });
            request(objReports);
            Wait(evtDone);
            return objArgs;
        }

        /// <summary>
        /// What the screens showed (message boxes, script calls, windows) while the action ran.
        /// </summary>
        public static string Shown(Action action)
        {
            TextWriter objOut = Console.Out;
            StringWriter objShown = new StringWriter();
            Console.SetOut(objShown);
            try
            {
                action();
            }
            finally
            {
                Console.SetOut(objOut);
            }
            return objShown.ToString();
        }

        /// <summary>
        /// Waits for a service reply's event.
        /// </summary>
        public static void Wait(ManualResetEvent evtDone)
        {
            WaitUntil(() => evtDone.WaitOne(0));
        }
    }
}
