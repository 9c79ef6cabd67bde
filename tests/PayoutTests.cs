/*
 * Exercises the payout screen: loading its products, validating input in a fixed order,
 * submitting, and reading the request back through the payout report. It also covers the checks of
 * the payout report's filters. LoadPayout and Submit are shared with ErrorPathTests; Submit
 * captures console output so assertions can read the confirmation or refusal the screen shows.
 */
using System;
using System.Linq;
using System.Threading;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class PayoutTests
    {
        internal static PayoutViewModel LoadPayout()
        {
            // Signing in comes before construction, because the load reads the User settings made
            // there (ErrorPathTests changes the allowed products and gets different lists). The
            // method returns only once the products have arrived.
            Session.SignIn();
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            PayoutViewModel viewModel = new PayoutViewModel();
            viewModel.evtProductsLoaded += () => evtLoaded.Set();
            Session.Wait(evtLoaded);
            return viewModel;
        }

        /// <summary>
        /// Submits as PayoutView does, and returns what the screen showed.
        /// </summary>
        internal static string Submit(PayoutViewModel viewModel)
        {
            // The handler is attached before Submit, so the completion cannot be missed. Wait sits
            // inside Shown so that the message printed on completion is captured too.
            ManualResetEvent evtSubmitted = new ManualResetEvent(false);
            viewModel.evtPayoutSubmitCompleted += () => evtSubmitted.Set();
            return Session.Shown(() =>
            {
                viewModel.Submit();
                Session.Wait(evtSubmitted);
            });
        }

        [Fact]
        public void SubmittedPayoutIsShownAndListedInThePayoutReport()
        {
            PayoutViewModel viewModel = LoadPayout();
            // Products follow SignIn's allowed list in order, and the first of them, 1, is
            // selected on load.
            Assert.Equal(new[] { "1", "2", "3", "8" }, viewModel.Products.Select(p => p.Key));
            Assert.Equal("NSE Equity", viewModel.Products[0].Value);
            Assert.Equal("1", viewModel.SelectedExchange);
            Assert.StartsWith("Payout requests", viewModel.DisclaimerHTML);
            viewModel.SelectedExchange = "3";
            viewModel.Price = 1234;
            viewModel.Narration = "to my bank";
            viewModel.CheckPrimaryValidations();
            Assert.False(viewModel.HasErrors);

            string strShown = Submit(viewModel);

            Assert.Contains("of 1234.00 from MCX Commodity has been submitted", strShown);
            // An accepted submit resets the selection to "0".
            Assert.Equal("0", viewModel.SelectedExchange);
            ReportEventArgs report = Session.Report(r => r.GetPayoutReport("", 10, "0", "0"), (r, h) => r.GetPayoutReportCompleted += h);
            // The report holds every payout of the user, so the row is found by its narration. Row
            // keys are the column names with a leading underscore.
            GridDataRow row = report.BindableGridDataTable.lstGridDataRows.First(r => (string)r["_sNarration"] == "to my bank");
            Assert.Equal("MCX Commodity", row["_sProductName"]);
            // The amount comes back as a double, not as the formatted text that was shown.
            Assert.Equal(1234.0, row["_nAmount"]);
        }

        [Fact]
        public void ChecksRejectInTheirOrder()
        {
            PayoutViewModel viewModel = LoadPayout();
            // Both fields are invalid, yet only the exchange error is reported. Each following
            // step fixes the field just reported so the next rule surfaces: -1, 0 and
            // 10,000,000.01 fail in turn, while 10,000,000 passes.
            viewModel.SelectedExchange = "0";
            viewModel.Price = -1;
            Assert.Equal("SelectedExchange", FirstError(viewModel, "NNSL326"));
            viewModel.SelectedExchange = "1";
            Assert.Equal("Price", FirstError(viewModel, "NNSL337"));
            viewModel.Price = 0;
            Assert.Equal("Price", FirstError(viewModel, "NNSL338"));
            viewModel.Price = 10000000.01;
            Assert.Equal("Price", FirstError(viewModel, "NNSL339"));
            viewModel.Price = 10000000;
            viewModel.CheckPrimaryValidations();
            Assert.False(viewModel.HasErrors);
        }

        private static string FirstError(PayoutViewModel viewModel, string strCode)
        {
            viewModel.CheckPrimaryValidations();
            // GetErrors(null) returns the message of the failing rule; Single also proves that
            // only one rule fired.
            string strError = viewModel.GetErrors(null).Cast<string>().Single();
            Assert.Equal(ConfigManager.dMsgMaster[strCode], strError);
            // This names the property holding the error, and fails if both properties or neither
            // hold one.
            return new[] { "SelectedExchange", "Price" }.Single(p => viewModel.GetErrors(p).Cast<string>().Any());
        }

        [Fact]
        public void PayoutReportFiltersLoadProductsAndCheckInOrder()
        {
            Session.SignIn();
            PayoutReportViewModel viewModel = new PayoutReportViewModel();
            // The report screen raises no load event, so the test polls until the selected product
            // moves off the "0" entry.
            Session.WaitUntil(() => viewModel.SelectedProduct.Key != "0");
            Assert.Equal(4, viewModel.ProductList.Count);

            // Dates are checked in order: From after To, then From after today, then To after
            // today. Each step clears one rule and exposes the next.
            viewModel.FromDate = DateTime.Today.AddDays(2);
            viewModel.ToDate = DateTime.Today.AddDays(1);
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "From Date cannot be greater than To Date" }, viewModel.GetErrors("FromDate").Cast<string>());
            viewModel.ToDate = DateTime.Today.AddDays(3);
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "From Date cannot be greater than today" }, viewModel.GetErrors("FromDate").Cast<string>());
            viewModel.FromDate = DateTime.Today;
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "To Date cannot be greater than today" }, viewModel.GetErrors("ToDate").Cast<string>());
            viewModel.SelectedProduct = new SLDictionary("0", "Select Product");
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Please select the Product" }, viewModel.GetErrors(null).Cast<string>());
        }
    }
}
