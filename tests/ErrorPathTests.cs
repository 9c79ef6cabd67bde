/*
 * Checks that the PG view models still finish their loads and submits when the service returns
 * nothing usable, refuses a request, or cannot be reached. Each test signs in through Session and
 * builds view models whose construction starts their service calls. It then blocks on
 * ManualResetEvents or a CountdownEvent set by their completion events, and afterwards asserts on
 * products, messages or report rows. Session.ServerFails puts a bare listener in place of the
 * service so the calls in its batch fail, and Session.Shown collects what the screens wrote to the
 * console.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class ErrorPathTests
    {
        [Fact]
        public void EmptyProductListsKeepThePlaceholderAndStillFinishLoading()
        {
            Session.SignIn();
            // This replaces the four products SignIn allows with a single id, 99. The assertions
            // below expect every list to shrink to its "0" entry.
            User.AllowedProductsList = new Dictionary<string, string> { { "99", "Unknown" } };

            ManualResetEvent evtPayout = new ManualResetEvent(false);
            PayoutViewModel payout = new PayoutViewModel();
            payout.evtProductsLoaded += () => evtPayout.Set();
            ManualResetEvent evtWithdrawal = new ManualResetEvent(false);
            WithdrawalViewModel withdrawal = new WithdrawalViewModel();
            withdrawal.LoadCompleted += () => evtWithdrawal.Set();
            Session.Wait(evtPayout);
            Session.Wait(evtWithdrawal);

            // Payout keys its products by id, while withdrawal entries carry a ProductId. Payout's
            // selection also falls back to the "0" entry.
            Assert.Equal(new[] { "0" }, payout.Products.Select(p => p.Key));
            Assert.Equal("0", payout.SelectedExchange);
            Assert.Equal(new[] { "0" }, withdrawal.Products.Select(p => p.ProductId));

            // No product allowed at all: the request goes with an empty product list.
            User.AllowedProductsList.Clear();
            // Clearing the dictionary, rather than replacing it, leaves User.AllowedProductsList
            // empty but not null for this load.
            ManualResetEvent evtNone = new ManualResetEvent(false);
            WithdrawalViewModel none = new WithdrawalViewModel();
            none.LoadCompleted += () => evtNone.Set();
            Session.Wait(evtNone);
            Assert.Equal(new[] { "0" }, none.Products.Select(p => p.ProductId));
        }

        [Fact]
        public void RefusedRequestsShowTheServiceMessageAndStillComplete()
        {
            WithdrawalViewModel withdrawal = WithdrawalTests.LoadWithdrawal();
            // Product 3 is MCX Commodity in SignIn's list. An amount of 1,000,000 makes the
            // service refuse the request, and its message names that product.
            withdrawal.SelectedProduct = withdrawal.Products.Single(p => p.ProductId == "3");
            withdrawal.AllocAmount = 1000000;
            // This starts as true, so Assert.False proves the handler ran with a false status
            // rather than a default staying in place.
            bool blStatus = true;
            string strMessage = null;
            ManualResetEvent evtWithdrawn = new ManualResetEvent(false);
            withdrawal.SubmitCompleted += (status, message) => { blStatus = status; strMessage = message; evtWithdrawn.Set(); };
            withdrawal.Submit();
            Session.Wait(evtWithdrawn);
            Assert.False(blStatus);
            Assert.StartsWith("Amount exceeds the available balance of MCX Commodity", strMessage);

            // Payout's refusal is read from the console text that PayoutTests.Submit captures.
            // Exchange 8 is Mutual Fund.
            PayoutViewModel payout = new PayoutViewModel();
            payout.SelectedExchange = "8";
            payout.Price = 1000000;
            Assert.Contains("Amount exceeds the available balance of Mutual Fund", PayoutTests.Submit(payout));
        }

        [Fact]
        public void FailedCallsStillEndEveryLoadAndSubmit()
        {
            // Every screen is loaded and filled with valid input while the service is still up.
            // That way only the submits made inside ServerFails meet the dropped connection.
            TransferViewModel transfer = TransferTests.LoadTransfer();
            transfer.SelectedExchange = "1";
            transfer.SelectedBank = "ING";
            transfer.Price = 5000;
            WithdrawalViewModel withdrawal = WithdrawalTests.LoadWithdrawal();
            withdrawal.SelectedProduct = withdrawal.Products.Single(p => p.ProductId == "8");
            withdrawal.AllocAmount = 100;
            AllocationViewModel allocation = AllocationTests.LoadAllocation();
            allocation.SelectedFromProduct = allocation.FromProducts.Single(p => p.ProductId == "2");
            allocation.SelectedToProduct = allocation.ToProducts.Single(p => p.ProductId == "1");
            allocation.AllocAmount = 100;

            ManualResetEvent evtTransferred = new ManualResetEvent(false);
            transfer.evtTransferSubmitCompleted += () => evtTransferred.Set();
            bool blWithdrawn = true, blAllocated = true;
            // Six signals are expected: the withdrawal and allocation submits, plus the loads of
            // the new transfer, payout, withdrawal and allocation screens. The transfer submit has
            // its own event. The two report screens raise none, so the wait condition polls their
            // lists for a single entry instead.
            CountdownEvent evtDone = new CountdownEvent(6);
            withdrawal.SubmitCompleted += (status, message) => { blWithdrawn = status; evtDone.Signal(); };
            allocation.SubmitCompleted += (status, message) => { blAllocated = status; evtDone.Signal(); };
            PayoutViewModel payout = null;
            WithdrawalViewModel reloaded = null;
            AllocationViewModel reallocated = null;
            AllocationReportViewModel allocationReport = null;
            FundsTransferReportViewModel transferReport = null;
            // The first action only starts the requests. The second one waits while the service is
            // down, so every completion seen has come from a failed call.
            string strShown = Session.Shown(() => Session.ServerFails(() =>
            {
                transfer.Submit();
                withdrawal.Submit();
                allocation.Submit();
                // This screen is reached only through its handler; its load completion counts as
                // one of the six signals.
                new TransferViewModel().evtInputDataLoaded += () => evtDone.Signal();
                payout = new PayoutViewModel();
                payout.evtProductsLoaded += () => evtDone.Signal();
                reloaded = new WithdrawalViewModel();
                reloaded.LoadCompleted += () => evtDone.Signal();
                reallocated = new AllocationViewModel();
                reallocated.LoadCompleted += () => evtDone.Signal();
                allocationReport = new AllocationReportViewModel();
                transferReport = new FundsTransferReportViewModel();
            }, () => Session.WaitUntil(() => evtTransferred.WaitOne(0) && evtDone.IsSet && allocationReport.FromProducts.Count == 1 && transferReport.BankList.Count == 1)));

            // At least one failure was reported in a message box, which Shown captured as console
            // text.
            Assert.Contains("MessageBox: ", strShown);
            Assert.False(blWithdrawn || blAllocated);
            // Payout's products and the reloaded withdrawal's products together must reduce to the
            // single "0" entry.
            Assert.Equal(new[] { "0" }, payout.Products.Select(p => p.Key).Concat(reloaded.Products.Select(p => p.ProductId)).Distinct());
            Assert.Equal("0", reallocated.FromProducts.Single().ProductId);
        }

        [Fact]
        public void ReportOfARefusedRequestCarriesNoRows()
        {
            Session.SignIn();
            // C9999 replaces the signed-in id, so the service refuses the payout report. The
            // completion args still arrive, with no rows and no data sources.
            User.UserId = "C9999";
            ReportEventArgs report = Session.Report(r => r.GetPayoutReport(string.Empty, 10), (r, h) => r.GetPayoutReportCompleted += h);
            Assert.Empty(report.BindableGridDataTable.lstGridDataRows);
            Assert.Empty(report.BindableDataSources);
        }
    }
}
