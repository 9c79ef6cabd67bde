using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class AllocationTests
    {
        /// <summary>
        /// Shared by the first two tests; it returns only after LoadCompleted has fired, so
        /// FromProducts and ToProducts are filled.
        /// </summary>
        internal static AllocationViewModel LoadAllocation()
        {
            Session.SignIn();
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            AllocationViewModel viewModel = new AllocationViewModel();
            viewModel.LoadCompleted += () => evtLoaded.Set();
            Session.Wait(evtLoaded);
            return viewModel;
        }

        [Fact]
        public void AllocationMovesTheAmountAndTheReportListsIt()
        {
            AllocationViewModel viewModel = LoadAllocation();
            Assert.Equal(new[] { "0", "1", "2", "3", "8" }, viewModel.FromProducts.Select(p => p.ProductId));
            Assert.Equal(new[] { "0" }, viewModel.ToProducts.Select(p => p.ProductId));

            // Choosing product 1 changes the To list from just "0" to "0", "2" and "3", as the
            // next assert checks.
            viewModel.SelectedFromProduct = viewModel.FromProducts.Single(p => p.ProductId == "1");
            Assert.Equal(new[] { "0", "2", "3" }, viewModel.ToProducts.Select(p => p.ProductId));
            // Both balances are read before the submit so the reloaded values can be compared: a
            // From balance of 5000 would have to come back as "4000.00".
            double dblFrom = double.Parse(viewModel.SelectedFromProduct.ProductBalance, CultureInfo.InvariantCulture);
            double dblTo = double.Parse(viewModel.ToProducts.Single(p => p.ProductId == "2").ProductBalance, CultureInfo.InvariantCulture);
            viewModel.SelectedToProduct = viewModel.ToProducts.Single(p => p.ProductId == "2");
            viewModel.AllocAmount = 1000;
            viewModel.CheckPrimaryValidations();
            Assert.False(viewModel.HasErrors);

            bool blStatus = false;
            ManualResetEvent evtSubmitted = new ManualResetEvent(false);
            viewModel.SubmitCompleted += (status, message) => { blStatus = status; evtSubmitted.Set(); };
            viewModel.Submit();
            Session.Wait(evtSubmitted);
            Assert.True(blStatus);

            // As AllocationView does on success: the products again, for their new balances.
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            // This uses a new event because the one from LoadAllocation is already set and would
            // not block again.
            viewModel.LoadCompleted += () => evtLoaded.Set();
            viewModel.SetProducts();
            Session.Wait(evtLoaded);
            Assert.Equal((dblFrom - 1000).ToString("0.00", CultureInfo.InvariantCulture), viewModel.FromProducts.Single(p => p.ProductId == "1").ProductBalance);
            // Product 2 is looked up in FromProducts, which lists it too, so both new balances
            // come from one list.
            Assert.Equal((dblTo + 1000).ToString("0.00", CultureInfo.InvariantCulture), viewModel.FromProducts.Single(p => p.ProductId == "2").ProductBalance);

            // As FundAllocationReport's Submit searches with the Date option: of the moves in
            // PGData.xml, one is before the dates, one goes to another product and one comes from
            // another, so today's move alone is listed.
            ReportEventArgs report = Session.Report(r => r.GetFundAllocReport(string.Empty, "1", "2", "03-Dec-2026", DateTime.Today.ToString("dd-MMM-yyyy"), 0, "A", string.Empty, "Ac"), (r, h) => r.GetFundAllocReportCompleted += h);
            // Assert.Single fails unless there is exactly one row, and returns that row for the
            // column checks below.
            GridDataRow row = Assert.Single(report.BindableGridDataTable.lstGridDataRows);
            Assert.Equal(new object[] { "NSE Equity", "NSE Derivatives", 1000.0 }, new[] { row["_sFromProduct"], row["_sToProduct"], row["_nAmount"] });
        }

        [Fact]
        public void ChecksRejectInTheirOrder()
        {
            AllocationViewModel viewModel = LoadAllocation();

            viewModel.CheckPrimaryValidations();
            // Nothing is selected yet, so only the first message is reported. Each later call
            // shows a single message, so earlier ones are replaced rather than added.
            Assert.Equal(new[] { "Please select Move From Product" }, viewModel.GetErrors(null).Cast<string>());
            viewModel.SelectedFromProduct = viewModel.FromProducts.Single(p => p.ProductId == "3");
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Please select Move To Product" }, viewModel.GetErrors(null).Cast<string>());
            viewModel.SelectedToProduct = viewModel.ToProducts.Single(p => p.ProductId == "1");
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Please enter valid Amount" }, viewModel.GetErrors(null).Cast<string>());
            // This is one more than the balance; a balance of 2500.00 gives 2501, which is just
            // over the limit.
            viewModel.AllocAmount = double.Parse(viewModel.SelectedFromProduct.ProductBalance, CultureInfo.InvariantCulture) + 1;
            viewModel.CheckPrimaryValidations();
            // This message is read under the AllocAmount property name, not through
            // GetErrors(null) as above.
            Assert.Equal(new[] { "Amount entered cannot be greater than balance of Move From Product" }, viewModel.GetErrors("AllocAmount").Cast<string>());
        }

        [Fact]
        public void ReportFiltersLoadFromAndToProducts()
        {
            Session.SignIn();
            AllocationReportViewModel viewModel = new AllocationReportViewModel();
            // The loop waits until all five products, as in the allocation list, have arrived.
            Session.WaitUntil(() => viewModel.FromProducts.Count == 5);
            Assert.Equal(new DateTime?[] { DateTime.Today, DateTime.Today }, new[] { viewModel.FromProductDate, viewModel.ToProductDate });
            viewModel.SelectedFromProduct = viewModel.FromProducts.Single(p => p.ProductId == "2");
            // After product 2 is chosen, the To list holds "0" and "1", and its first entry
            // becomes the selection.
            Assert.Equal(new[] { "0", "1" }, viewModel.ToProducts.Select(p => p.ProductId));
            Assert.Equal("0", viewModel.SelectedToProduct.ProductId);
        }
    }
}
