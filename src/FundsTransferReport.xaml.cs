/*
 * Shows a funds report for one product in a grid control, loaded through a Reports object whose
 * completion event fills the grid, sets the no-data label and hides the progress bar. The
 * constructor starts a default load at once, and Refresh repeats that same request. Submit sends a
 * filtered request built from the view model's dates, status and bank. A checkbox switches between
 * summary and detailed views, and the refresh button sends whichever request matches the current
 * view.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.PG.CustomControls;
namespace IxtaVel.PG
{
    public partial class FundsTransferReport : FTUserControl
    {
        private FundsTransferReportViewModel objViewModel;
        /// <summary>
        /// One Reports instance serves every request, and its completion event is subscribed once
        /// in the constructor.
        /// </summary>
        Reports objReports = null;

        public delegate void ReportLoadComplete();
        /// <summary>
        /// Raised after each completed load, once the grid is populated and before the progress bar
        /// is hidden.
        /// </summary>
        public event ReportLoadComplete evtReportLoadingCompleted;

        public string ProductId { get; set; }
        public int RecordsCount { get; set; }

        public Button CancelSelectedButton { get; set; }
        public Button RefreshButton { get; set; }
        public Button ExportToExcelButton { get; set; }
        public CheckBox ToggleFilter { get; set; }

        public FundsTransferReport(int recordsCount = 0, string strProductId = "")
        {
            InitializeComponent();

            objViewModel = new FundsTransferReportViewModel();
            this.DataContext = objViewModel;
            ProductId = strProductId;
            RecordsCount = recordsCount;

            objReports = new Reports();

            this.Loaded += new RoutedEventHandler(FundsTransferReport_Loaded);
            this.Unloaded += new RoutedEventHandler(FundsTransferReport_Unloaded);
            // Subscribing before the first GetFundsReport call means the handler is already
            // attached whenever completion is raised.
            objReports.GetFundsReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundsReportCompleted);

            objReports.GetFundsReport(ProductId, RecordsCount, true, "0", "0", 0, "");
        }

        public void Refresh()
        {
            // The completion handler hides this progress bar again.
            ftrgucFundsReport.progressBarSubmit.Show();
            objReports.GetFundsReport(ProductId, RecordsCount, true, "0", "0", 0, "");
        }

        void FundsTransferReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // Pairs with the subscription in Loaded, so loading the control again does not attach
            // the click handler twice.
            if (ftrgucFundsReport.RefreshButton != null)
                ftrgucFundsReport.RefreshButton.Click -= RefreshButton_Click;
        }

        void FundsTransferReport_Loaded(object sender, RoutedEventArgs e)
        {
            if (ftrgucFundsReport.RefreshButton != null)
                ftrgucFundsReport.RefreshButton.Click += RefreshButton_Click;
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // In detailed mode the refresh button re-runs the filtered query; otherwise it
                // reloads the default report. Exceptions are logged and not rethrown.
                if (this.chkDetailedSummary.IsChecked == true)
                    Submit();
                else
                    Refresh();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundsTransferReport.xaml.cs", "RefreshButton_Click", ex);
            }
        }

        void objReports_GetFundsReportCompleted(object sender, ReportEventArgs e)
        {            
            // When there are no rows, the no-data label is shown above the empty grid.
            bool recordsExist = e.BindableGridDataTable.lstGridDataRows.Any();
            if (recordsExist)
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Collapsed;
            else
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Visible;

            ftrgucFundsReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);

            if (evtReportLoadingCompleted != null)
                evtReportLoadingCompleted();

            ftrgucFundsReport.progressBarSubmit.Hide();
        }

        private void chkDetailedSummary_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chkDetailedSummary = sender as CheckBox;
            // The checkbox text names the other view, the one the next click switches to.
            // Returning to summary also reloads the default report.
            if (chkDetailedSummary.IsChecked == true)
            {
                searchGrid.Visibility = Visibility.Visible;
                lblTransactionsCount.Visibility = Visibility.Collapsed;
                chkDetailedSummary.Content = "Summary";
            }
            else
            {
                searchGrid.Visibility = Visibility.Collapsed;
                lblTransactionsCount.Visibility = Visibility.Visible;
                Refresh();
                chkDetailedSummary.Content = "Detailed";
            }
        }

        private void chkDetailedSummary_Checked(object sender, RoutedEventArgs e)
        {
            
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            Submit();
        }

        void Submit()
        {
            // Stays 0 when none of the status flags is set.
            int statusValue = 0;

            objViewModel.CheckPrimaryValidations();
            // If validation fails, nothing is sent and the progress bar stays hidden.
            if (objViewModel.HasErrors)
                return;

            if (objViewModel.IsSuccess)
                statusValue = 0;
            else if (objViewModel.IsFailure)
                statusValue = 1;
            else if (objViewModel.IsAllStatus)
                statusValue = 2;

            // The date is built as the unpadded year followed by a two-digit month and day, so
            // month 3 and day 5 become "03" and "05". When IsAll is set, both dates are sent as
            // "0".
            string fromDate = objViewModel.IsAll ? "0" : objViewModel.FromDate.Year.ToString() + objViewModel.FromDate.Month.ToString("00") + objViewModel.FromDate.Day.ToString("00");
            string toDate = objViewModel.IsAll ? "0" : objViewModel.ToDate.Year.ToString() + objViewModel.ToDate.Month.ToString("00") + objViewModel.ToDate.Day.ToString("00");

            // Unlike Refresh, this call passes 0 as the record count and sends the selected bank's
            // key.
            objReports.GetFundsReport(ProductId, 0, true, fromDate, toDate, statusValue, objViewModel.SelectedBank.Key);
            ftrgucFundsReport.progressBarSubmit.Show();
        }
    }
}
