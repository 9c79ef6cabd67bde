/*
 * Covers the funds transfer screen, from loading through bank choices, ordered validation and
 * submission, and also the detailed funds transfer report. LoadTransfer sets up an Application
 * with a host source and a browser mode before it builds the view model. Submit runs validation
 * and the submit inside Session.Shown, then asserts that the screen was reset. How the bank page
 * opened is checked through the console text the screen writes: either a script call or a
 * WebBrowser line.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class TransferTests
    {
        internal static TransferViewModel LoadTransfer(bool blOutOfBrowser = false)
        {
            Session.SignIn();
            // A fresh Application is made for each load. Its Source is the base of the image and
            // bank page links asserted below. IsRunningOutOfBrowser decides between a script call
            // and a WebBrowser window.
            Application objApplication = new Application();
            objApplication.Host.Source = new Uri("http://localhost/IxtaVel/ClientBin/PG.xap");
            objApplication.IsRunningOutOfBrowser = blOutOfBrowser;
            objApplication.RootVisual = new Grid { ActualHeight = 800, ActualWidth = 1200 };
            ManualResetEvent evtLoaded = new ManualResetEvent(false);
            TransferViewModel viewModel = new TransferViewModel();
            viewModel.evtInputDataLoaded += () => evtLoaded.Set();
            Session.Wait(evtLoaded);
            return viewModel;
        }

        /// <summary>
        /// Submits as TransferView does, and returns what the screen showed.
        /// </summary>
        private static string Submit(TransferViewModel viewModel)
        {
            int intCompleted = 0;
            ManualResetEvent evtDone = new ManualResetEvent(false);
            // Completions are counted so the test can assert that exactly one had been raised when
            // Wait returned.
            viewModel.evtTransferSubmitCompleted += () => { intCompleted++; evtDone.Set(); };
            string strShown = Session.Shown(() =>
            {
                // Validation must pass before Submit, as in the view. Wait stays inside Shown so
                // that whatever is printed on completion is captured.
                viewModel.CheckPrimaryValidations();
                Assert.False(viewModel.HasErrors);
                viewModel.Submit();
                Session.Wait(evtDone);
            });
            Assert.Equal(1, intCompleted);
            // After any completed submit, accepted or refused, the exchange returns to "0" and the
            // amount to 0.
            Assert.Equal("0", viewModel.SelectedExchange);
            Assert.Equal(0, viewModel.Price);
            return strShown;
        }

        private static string ErrorOf(TransferViewModel viewModel)
        {
            viewModel.CheckPrimaryValidations();
            // Returns the single error message, or null when the input is valid. SingleOrDefault
            // also fails if two rules report at once.
            return viewModel.GetErrors(null).Cast<string>().SingleOrDefault();
        }

        [Fact]
        public void LoadingAndChoicesFillProductsBanksMappedBanksAndAccounts()
        {
            TransferViewModel viewModel = LoadTransfer();
            // Unlike on the payout screen, this product list starts with a "0" entry ahead of the
            // four allowed products.
            Assert.Equal(new[] { "0", "1", "2", "3", "8" }, viewModel.DicProducts.Select(p => p.Key));
            Assert.StartsWith("Funds transferred", viewModel.DisclaimerHTML);
            Assert.Contains("src=\"http://localhost/IxtaVel/ClientBin/Images/download.png\"", viewModel.DownloadLinkHtml);
            Assert.True(viewModel.IsBankNameListVisible);
            // The supported banks arrive with the load, before any exchange is chosen, and the
            // joined names keep the same order.
            Assert.Equal(new[] { "HDFC", "INDIAN", "ING", "BOMHOLD" }, viewModel.SupportedBankNameCollection.Keys);
            Assert.StartsWith("HDFC Bank | Indian Bank | ING Vysya Bank | Bank of Maharashtra", viewModel.SupportedBankNames);

            viewModel.SelectedExchange = "1";
            // Choosing an exchange fills the bank list, again with a leading "0" entry.
            Assert.Equal(new[] { "0", "HDFC", "INDIAN", "ING", "BOMHOLD" }, viewModel.DicBanks.Select(b => b.Key));

            viewModel.SelectedBank = "HDFC";
            // HDFC has mapped banks, so the mapped bank list is shown instead of the hold and
            // release mode. Accounts stay hidden until a mapped bank is picked.
            Assert.Equal(new[] { "HDFC Net Banking", "HDFC Direct Debit" }, viewModel.DicMappedBanks.Select(b => b.Value));
            Assert.True(viewModel.IsMappedBankVisible);
            Assert.False(viewModel.IsModeVisible);
            Assert.False(viewModel.IsBankAcctVisisble);

            // Picking HDFC Direct Debit shows the accounts and selects the one real account by
            // itself. Account keys are two parts joined by "#^#".
            viewModel.SelectedMappedBank = viewModel.DicMappedBanks[1].Key;
            Assert.True(viewModel.IsBankAcctVisisble);
            Assert.Equal(new[] { "0", "50100012345678#^#CUST001" }, viewModel.DicBankAcctNos.Select(a => a.Key));
            Assert.Equal("50100012345678#^#CUST001", viewModel.SelectedBankAccount);

            // INDIAN has no mapped banks but offers hold and release with an expiry date. The date
            // defaults to today, and the label's range ends seven days later.
            viewModel.SelectedBank = "INDIAN";
            Assert.False(viewModel.IsMappedBankVisible);
            Assert.True(viewModel.IsModeVisible && viewModel.IsHoldVisible && viewModel.IsReleaseVisible && viewModel.IsHoldExpiryDateVisible);
            Assert.Equal(DateTime.Today, viewModel.SelectedDate);
            Assert.Equal("(" + DateTime.Today.ToShortDateString() + " to " + DateTime.Today.AddDays(7).ToString("dd-MM-yyyy") + ")", viewModel.DateRangeLabel);

            // Selecting BOMHOLD shows message NNSL335 and leaves only the "0" account entry.
            string strShown = Session.Shown(() => viewModel.SelectedBank = "BOMHOLD");
            Assert.Contains(ConfigManager.dMsgMaster["NNSL335"], strShown);
            Assert.Equal(new[] { "0" }, viewModel.DicBankAcctNos.Select(a => a.Key));
        }

        [Fact]
        public void LoadingFinishesWithoutTheSupportedBanksList()
        {
            // The setting is static, so the finally block restores ON for the tests that follow.
            ConfigManager.PG_Display_Supported_Banks_List = "OFF";
            try
            {
                TransferViewModel viewModel = LoadTransfer();
                // The load still completes; the collection is left null rather than empty.
                Assert.Null(viewModel.SupportedBankNameCollection);
            }
            finally
            {
                ConfigManager.PG_Display_Supported_Banks_List = "ON";
            }
        }

        [Fact]
        public void ChecksRejectInTheirOrder()
        {
            TransferViewModel viewModel = LoadTransfer();
            // Each step satisfies the rule just reported, so the next rule in order surfaces.
            Assert.Equal(ConfigManager.dMsgMaster["NNSL326"], ErrorOf(viewModel));
            viewModel.SelectedExchange = "1";
            Assert.Equal(ConfigManager.dMsgMaster["NNSL327"], ErrorOf(viewModel));

            viewModel.SelectedBank = "ING";
            Assert.Equal(ConfigManager.dMsgMaster["NNSL328"], ErrorOf(viewModel));
            // For an ING release, 1500 fails the amount rule while 900 passes it and reaches the
            // date rules. The date must be set, must not be before today, and must not be later
            // than today plus 5, which is the number formatted into NNSL331. So +6 fails and +5
            // passes.
            viewModel.IsHold = false;
            viewModel.IsRelease = true;
            viewModel.Price = 1500;
            Assert.Equal(ConfigManager.dMsgMaster["NNSL336"], ErrorOf(viewModel));
            viewModel.Price = 900;
            viewModel.SelectedDate = null;
            Assert.Equal(ConfigManager.dMsgMaster["NNSL329"], ErrorOf(viewModel));
            viewModel.SelectedDate = DateTime.Today.AddDays(-1);
            Assert.Equal(ConfigManager.dMsgMaster["NNSL330"], ErrorOf(viewModel));
            viewModel.SelectedDate = DateTime.Today.AddDays(6);
            Assert.Equal(string.Format(ConfigManager.dMsgMaster["NNSL331"], "5"), ErrorOf(viewModel));
            viewModel.SelectedDate = DateTime.Today.AddDays(5);
            // Switching back to hold with a valid date makes ING fail with NNSL333.
            viewModel.IsHold = true;
            viewModel.IsRelease = false;
            Assert.Equal(ConfigManager.dMsgMaster["NNSL333"], ErrorOf(viewModel));

            viewModel.SelectedBank = "HDFC";
            viewModel.SelectedMappedBank = viewModel.DicMappedBanks[1].Key;
            // Account "0" fails with NNSL332. A key with nothing after "#^#" fails with NNSL334,
            // and the loaded account clears every rule.
            viewModel.SelectedBankAccount = "0";
            viewModel.Price = 500;
            // HDFC Direct Debit sets no amount limit, so the account rules that follow it still run.
            Assert.Equal(ConfigManager.dMsgMaster["NNSL332"], ErrorOf(viewModel));
            viewModel.SelectedBankAccount = "50100087654321#^#";
            Assert.Equal(ConfigManager.dMsgMaster["NNSL334"], ErrorOf(viewModel));
            viewModel.SelectedBankAccount = viewModel.DicBankAcctNos[1].Key;
            Assert.Null(ErrorOf(viewModel));
        }

        [Fact]
        public void SubmitOpensTheBankPageWithTheChosenValues()
        {
            TransferViewModel viewModel = LoadTransfer();
            // Exchange 2 is NSE Derivatives. No mapped bank or account is chosen here, yet the URL
            // still carries MappedBankId 11 and IsHold True.
            viewModel.SelectedExchange = "2";
            viewModel.SelectedBank = "HDFC";
            viewModel.Price = 2500;

            string strShown = Submit(viewModel);

            Assert.Contains("HtmlPage.Window.Invoke: InvokeAlliedMenus(http://localhost/IxtaVel/IxtaVelAllied.aspx?MenuId=14&UserID=C1001&GroupId=G01&OCToken=token", strShown);
            foreach (string strParameter in new[] { "&Product=IXTAVEL&", "&BankID=HDFCNB&", "&AgencyID=AG01&", "&ProductId=2&", "&ProductName=NSE%20Derivatives&", "&Amount=2500&",
                "&BankGroupId=BG01&", "&BlockThirdParty=0&", "&MappedBankId=11&", "&IsHold=True&", "&IsRelease=False&", "&BankName=HDFC%20Bank&", "&SelectedBank=HDFC" })
                Assert.Contains(strParameter, strShown);
            // This HDFC path sends no ExpiryDate, unlike the ING hold in the next test.
            Assert.DoesNotContain("ExpiryDate", strShown);
        }

        [Fact]
        public void AcceptedHoldOpensTheBankPageWithTheHoldOutOfTheBrowser()
        {
            // Out of the browser, the bank page opens as a WebBrowser window and the product
            // becomes IXTAVELEXE. The accepted hold adds its expiry date, a valid-hold flag and a
            // hold id.
            TransferViewModel viewModel = LoadTransfer(true);
            viewModel.SelectedExchange = "1";
            viewModel.SelectedBank = "ING";
            viewModel.Price = 5000;

            string strShown = Submit(viewModel);

            Assert.Contains("WebBrowser: http://localhost/IxtaVel/IxtaVelAllied.aspx?MenuId=14", strShown);
            Assert.Contains("&Product=IXTAVELEXE&", strShown);
            Assert.Contains("&BankID=INGHOLD&", strShown);
            Assert.Contains("&ExpiryDate=", strShown);
            Assert.Contains("&IsValidHold=1&HoldId=", strShown);
        }

        [Fact]
        public void RefusedReleaseShowsTheServiceMessageAndClears()
        {
            TransferViewModel viewModel = LoadTransfer();
            viewModel.SelectedExchange = "1";
            viewModel.SelectedBank = "INDIAN";
            viewModel.IsHold = false;
            viewModel.IsRelease = true;
            // A release of 400 on today's date passes every client rule but is refused by the
            // service, which reports a hold amount of 0.00. No bank page opens, yet Submit still
            // sees one completion and the reset.
            viewModel.Price = 400;
            viewModel.SelectedDate = DateTime.Today;
            Assert.Null(ErrorOf(viewModel));

            string strShown = Submit(viewModel);

            Assert.Contains("MessageBox: Release amount cannot be greater than the amount on hold (0.00)", strShown);
            Assert.DoesNotContain("InvokeAlliedMenus", strShown);
        }

        [Fact]
        public void DetailedReportSearchesByDatesStatusAndBank()
        {
            Session.SignIn();
            FundsTransferReportViewModel viewModel = new FundsTransferReportViewModel();
            // There is no load event here, so the test polls for five banks; ErrorPathTests
            // expects a single entry when the service fails.
            Session.WaitUntil(() => viewModel.BankList.Count == 5);
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "Please select the Bank" }, viewModel.GetErrors(null).Cast<string>());
            viewModel.SelectedBank = viewModel.BankList.Single(b => b.Key == "INDIAN");
            // ToDate is left unchanged, so a FromDate of tomorrow trips the From-after-To rule
            // first. Moving ToDate to tomorrow then exposes the check against today.
            viewModel.FromDate = DateTime.Today.AddDays(1);
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "From Date cannot be greater than To Date" }, viewModel.GetErrors(null).Cast<string>());
            viewModel.ToDate = DateTime.Today.AddDays(1);
            viewModel.CheckPrimaryValidations();
            Assert.Equal(new[] { "From Date cannot be greater than today" }, viewModel.GetErrors(null).Cast<string>());

            // As FundsTransferReport.Submit sends a search: dates as yyyyMMdd, status 1 (failure).
            ReportEventArgs report = Session.Report(r => r.GetFundsReport(string.Empty, 0, true, "20261201", "20261205", 1, "INDIAN"), (r, h) => r.GetFundsReportCompleted += h);
            // Only T0902 matches bank INDIAN with status 1 in that date range.
            Assert.Equal(new[] { "T0902" }, report.BindableGridDataTable.lstGridDataRows.Select(r => r["_sTransactionId"]));
        }
    }
}
