extern alias PGService;

using System;
using System.Collections.Generic;
using System.Threading;
using IxtaVel.Common;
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
        /// Waits for a service reply's event.
        /// </summary>
        public static void Wait(ManualResetEvent evtDone)
        {
            Assert.True(evtDone.WaitOne(TimeSpan.FromSeconds(20)), "no reply from the service");
        }
    }
}
