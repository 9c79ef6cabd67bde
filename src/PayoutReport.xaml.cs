/*
 * Shows a payout report grid that loads itself as soon as the control is built. It can then be
 * reloaded either as a summary or as a detailed, date-filtered query. Every request goes through
 * one Reports instance, and its GetPayoutReportCompleted handler fills the grid, toggles the
 * no-data label, notifies listeners through evtReportLoadingCompleted and hides the progress bar,
 * so every load path ends in the same place. The Refresh button is wired on Loaded and unwired on
 * Unloaded. The state of the Detailed/Summary check box decides whether it calls Refresh (summary,
 * limited to RecordsCount rows) or Submit (detailed, validated through the view model).
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.DataGrid;

namespace IxtaVel.PG
{
    public partial class PayoutReport : FTUserControl
    {
        public delegate void ReportLoadComplete();
        public event ReportLoadComplete evtReportLoadingCompleted;

        /// <summary>
        /// Single report client shared by the constructor, Refresh and Submit. Its completion
        /// handler is attached once in the constructor, so every response, whichever method asked
        /// for it, lands in objReports_GetPayoutReportCompleted.
        /// </summary>
        Reports objReports = null;

        PayoutReportViewModel objViewModel;
        public PayoutReport(int recordsCount = 0, string strProductId = "")
        {
            InitializeComponent();
            objViewModel = new PayoutReportViewModel();
            this.DataContext = objViewModel;
            ProductId = strProductId;
            RecordsCount = recordsCount;
            objReports = new Reports();
            this.Loaded += PayoutReport_Loaded;
            this.Unloaded += PayoutReport_Unloaded;
            objReports.GetPayoutReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetPayoutReportCompleted);
            // The first request is sent from the constructor, before the control is loaded, with
            // "0" for both dates, the same arguments Refresh uses later.
            objReports.GetPayoutReport(ProductId, RecordsCount, "0", "0");
        }

        public string ProductId { get; set; }
        public int RecordsCount { get; set; }

        public void Refresh()
        {
            ftrgucPayoutReport.progressBarSubmit.Show();
            // Summary reload: it uses the product and row limit given at construction and "0"
            // dates, ignoring whatever the user entered in the search grid.
            objReports.GetPayoutReport(ProductId, RecordsCount, "0", "0");
        }
        void objReports_GetPayoutReportCompleted(object sender, ReportEventArgs e)
        {
            bool recordsExist = e.BindableGridDataTable.lstGridDataRows.Any();
            if (recordsExist)
                ftrgucPayoutReport.lblNoDataExists.Visibility = Visibility.Collapsed;
            else
                ftrgucPayoutReport.lblNoDataExists.Visibility = Visibility.Visible;
            ftrgucPayoutReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);

            // Raised before the progress bar is hidden, so listeners run while the bar is still on
            // screen.
            if (evtReportLoadingCompleted != null)
                evtReportLoadingCompleted();

            ftrgucPayoutReport.progressBarSubmit.Hide();
        }

        void PayoutReport_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Detaching here pairs with the attach in PayoutReport_Loaded, so a control that is
            // loaded again does not get a second Click handler and send two requests per click.
            if (ftrgucPayoutReport.RefreshButton != null)
                ftrgucPayoutReport.RefreshButton.Click -= RefreshButton_Click;
        }

        void PayoutReport_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (ftrgucPayoutReport.RefreshButton != null)
                ftrgucPayoutReport.RefreshButton.Click += RefreshButton_Click;
        }

        void RefreshButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Checked means the detailed view is showing (the box then reads Summary), so the
                // search criteria are resubmitted; otherwise the summary is reloaded.
                if (chkDetailedSummary.IsChecked == true)
                    Submit();
                else
                    Refresh();
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutReport.xaml.cs", "RefreshButton_Click", ex);
            }
        }


        private void chkDetailedSummary_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            // The box's text names the mode the user can switch to. Checking it reveals the search
            // grid and relabels it Summary, but sends no request until Submit is pressed;
            // unchecking hides the grid, reloads the summary at once and relabels it Detailed.
            if (chk.IsChecked == true)
            {
                searchGrid.Visibility = System.Windows.Visibility.Visible;
                lblTransactionsCount.Visibility = System.Windows.Visibility.Collapsed;
                chk.Content = "Summary";
            }
            else
            {
                searchGrid.Visibility = System.Windows.Visibility.Collapsed;
                lblTransactionsCount.Visibility = System.Windows.Visibility.Visible;
                Refresh();
                chk.Content = "Detailed";
            }
        }

        private void chkDetailedSummary_Checked(object sender, RoutedEventArgs e)
        {
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            Submit();
        }

        private void Submit()
        {
            objViewModel.CheckPrimaryValidations();
            if (objViewModel.HasErrors)
                return;
            // Dates are sent as the year followed by a two-digit month and day, so month 3, day 7
            // becomes 0307 after the year. IsAll sends "0" for both dates, the same value used for
            // unfiltered loads.
            string strFromDate = objViewModel.IsAll ? "0" : (objViewModel.FromDate.Year.ToString() + objViewModel.FromDate.Month.ToString("00") + objViewModel.FromDate.Day.ToString("00"));
            string strToDate = objViewModel.IsAll ? "0" : (objViewModel.ToDate.Year.ToString() + objViewModel.ToDate.Month.ToString("00") + objViewModel.ToDate.Day.ToString("00"));
            // Row count 0 is passed here instead of RecordsCount, and the product comes from the
            // user's selection rather than from ProductId.
            objReports.GetPayoutReport(objViewModel.SelectedProduct.Key, 0, strFromDate, strToDate);
            ftrgucPayoutReport.progressBarSubmit.Show();
        }
    }
}
