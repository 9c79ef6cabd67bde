/*
 * Tests drive the withdrawal screen end to end through the shared Session helper: each test signs
 * in and loads a WithdrawalViewModel, then either submits and cancels a real request or checks the
 * amount validations. The submit test follows the request id from the submit message into the
 * withdrawal report, through the cancel-link converter, and back to the product balance after a
 * fresh load.
 */
using System.Linq;
using System.Threading;
using IxtaVel.Common;
using IxtaVel.PG;
using IxtaVel.PG.PGWCF;
using Xunit;

namespace PG.Tests
{
    public class WithdrawalTests
    {
        /// <summary>
        /// Signs in and blocks on Session.Wait until LoadCompleted fires, so callers get a view
        /// model whose Products are already filled in.
        /// </summary>
        internal static WithdrawalViewModel LoadWithdrawal()
        {
            Session.SignIn();
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            WithdrawalViewModel viewModel = new WithdrawalViewModel();
            // The handler is attached right after construction and before waiting, so the
            // completion raised by the load is caught.
            viewModel.LoadCompleted += () => evtLoaded.Set();
            Session.Wait(evtLoaded);
            return viewModel;
        }

        /// <summary>
        /// Fetches the fund withdrawal report with three empty filters and a count of 10, then
        /// returns the row whose _sRequestId matches; Single throws if the id appears in no row or
        /// in several.
        /// </summary>
        private static GridDataRow ReportRow(string strRequestId)
        {
            ReportEventArgs report = Session.Report(r => r.GetFundWithdrawReport(string.Empty, string.Empty, string.Empty, 10), (r, h) => r.GetFundWithdrawReportCompleted += h);
            return report.BindableGridDataTable.lstGridDataRows.Single(r => (string)r["_sRequestId"] == strRequestId);
        }

        [Fact]
        public void SubmittedWithdrawalIsPendingAndCanBeCancelled()
        {
            WithdrawalViewModel viewModel = LoadWithdrawal();
            Assert.Equal(new[] { "0", "1", "2", "3", "8" }, viewModel.Products.Select(p => p.ProductId));
            // The disclaimer arrives separately from the product list, so the test waits for its
            // text before going on.
            Session.WaitUntil(() => viewModel.DisclaimerHTML == "A withdrawal request can be cancelled while it is pending.");
            viewModel.SelectedProduct = viewModel.Products.Single(p => p.ProductId == "8");
            // Balance taken before submitting, compared at the end to show that cancelling
            // returned the 300.
            double dblBalance = double.Parse(viewModel.SelectedProduct.ProductBalance);
            viewModel.AllocAmount = 300;
            viewModel.CheckPrimaryValidations();
            Assert.False(viewModel.HasErrors);

            bool blStatus = false;
            string strMessage = null;
            ManualResetEvent evtSubmitted = new ManualResetEvent(false);
            viewModel.SubmitCompleted += (status, message) => { blStatus = status; strMessage = message; evtSubmitted.Set(); };
            viewModel.Submit();
            Session.Wait(evtSubmitted);
            Assert.True(blStatus);
            // The request id is taken as the third space-separated word of the success message,
            // e.g. "a b 42 c" gives "42".
            string strRequestId = strMessage.Split(' ')[2];
            // After a successful submit the selection is expected to reset to product "0".
            Assert.Equal("0", viewModel.SelectedProduct.ProductId);

            GridDataRow row = ReportRow(strRequestId);
            Assert.Equal("PENDING", row["_sStatus"]);
            CancelLinkIsEnableConverter converter = new CancelLinkIsEnableConverter();
            // The converter disables the cancel link for a null status and enables it for PENDING;
            // once the request is CANCELLED it disables it again.
            Assert.Equal(false, converter.Convert(null, typeof(bool), null, null));
            Assert.Equal(true, converter.Convert(row["_sStatus"], typeof(bool), null, null));

            // What FundWithdrawalReport.CancelLinkButton_Click sends for the link's request id,
            // here for a user who has no product allowed any more.
            User.AllowedProductsList.Clear();
            ManualResetEvent evtCancelled = new ManualResetEvent(false);
            PGWCFClient objClient = new PGWCFClient();
            objClient.CancelWithdrawalRequestCompleted += (sender, e) => evtCancelled.Set();
            objClient.CancelWithdrawalRequestAsync(CommonMethods.Encrypt(PGMethods.CreateWithdrawalCancellationRequest(strRequestId)));
            Session.Wait(evtCancelled);

            row = ReportRow(strRequestId);
            Assert.Equal("CANCELLED", row["_sStatus"]);
            Assert.Equal(false, converter.Convert(row["_sStatus"], typeof(bool), null, null));
            // A fresh view model is loaded so the balance comes from the service rather than from
            // the earlier instance.
            WithdrawalViewModel reloaded = LoadWithdrawal();
            Assert.Equal(dblBalance, double.Parse(reloaded.Products.Single(p => p.ProductId == "8").ProductBalance));
        }

        [Fact]
        public void AmountIsCheckedAgainstTheChosenBalance()
        {
            WithdrawalViewModel viewModel = LoadWithdrawal();
            viewModel.CheckPrimaryValidations();
            // With no product chosen, the product error is the only one listed for
            // SelectedProduct.
            Assert.Equal(new[] { "Please select product" }, viewModel.GetErrors("SelectedProduct").Cast<string>());
            viewModel.SelectedProduct = viewModel.Products.Single(p => p.ProductId == "2");
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Please enter valid amount" }, viewModel.GetErrors("AllocAmount").Cast<string>());
            // One more than the balance, e.g. a balance of 500 gives 501, just past the allowed
            // limit.
            viewModel.AllocAmount = double.Parse(viewModel.SelectedProduct.ProductBalance) + 1;
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Amount entered cannot be greater than balance of Move From Product" }, viewModel.GetErrors("AllocAmount").Cast<string>());
        }
    }
}
