/*
 * Fetches a fund allocation report from a Reports service object and shows it in the embedded
 * report control, with a view model bound as DataContext for the product and date filters.
 * LoadReports shows the progress bar and starts the request. The result arrives through
 * GetFundAllocReportCompleted, whose handler fills the grid, sets the no-data label and hides the
 * bar. Loaded and Unloaded attach and detach the completion and refresh-button handlers. The
 * Refresh and Submit buttons both end in LoadReports, taking their arguments either from the view
 * model's selections or from fixed defaults.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Linq.Expressions;
using IxtaVel.Common;
using System.ServiceModel;
using C1.Silverlight.DataGrid;
using System.ServiceModel.Channels;
using C1.Silverlight;
using System.Windows.Browser;
using GalaSoft.MvvmLight.Messaging;
using IxtaVel.PG.CustomControls;
using C1.Silverlight.DataGrid.Filters;

namespace IxtaVel.PG
{
    public partial class FundAllocationReport : FTUserControl
    {
        /// <summary>
        /// Service object whose GetFundAllocReport reports back through the
        /// GetFundAllocReportCompleted event, not through a return value.
        /// </summary>
        Reports objReports = null;
        /// <summary>
        /// Bound as DataContext, so the selected From/To products and the From/To dates read by
        /// Refresh and Submit are whatever the view has put into it.
        /// </summary>
        AllocationReportViewModel objAllocaReportVM;

        /// <summary>
        /// Taken from the embedded report control rather than created here. LoadReports shows it
        /// and the completion handler hides it.
        /// </summary>
        public FTSLProgressBar ProgressBar;


        public FundAllocationReport()
        {
            InitializeComponent();
            objReports = new Reports();
            objAllocaReportVM = new AllocationReportViewModel();
            DataContext = objAllocaReportVM;
            // Must be assigned before the LoadReports call at the end of the constructor, because
            // LoadReports reads ProgressBar.Visibility.
            ProgressBar = ftrgucFundsReport.progressBarSubmit;
            this.Loaded += new RoutedEventHandler(FundAllocationReport_Loaded);
            this.Unloaded += new RoutedEventHandler(FundAllocationReport_Unloaded);
            objReports.GetFundAllocReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundAllocReportCompleted);
            // The first load runs in the constructor, after the completion handler is attached, so
            // a reply arriving before Loaded is shown too; the page count falls back to 0 when the
            // setting is empty.
            LoadReports(string.Empty, "0", "0", string.Empty, string.Empty, string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count), "A", "A", "Ac");
        }

        /// <summary>
        /// Removing a delegate built from the same method on the same instance removes the matching
        /// subscription. Replies and refresh clicks are then no longer handled here until Loaded
        /// attaches them again.
        /// </summary>
        void FundAllocationReport_Unloaded(object sender, RoutedEventArgs e)
        {
            objReports.GetFundAllocReportCompleted -= new EventHandler<ReportEventArgs>(objReports_GetFundAllocReportCompleted);
            ftrgucFundsReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        void FundAllocationReport_Loaded(object sender, RoutedEventArgs e)
        {
            // Taken off first, so that the first Loaded does not add to the constructor's copy.
            objReports.GetFundAllocReportCompleted -= new EventHandler<ReportEventArgs>(objReports_GetFundAllocReportCompleted);
            objReports.GetFundAllocReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundAllocReportCompleted);
            // The refresh handler is attached only here, never in the constructor, so the Refresh
            // button does nothing for this control until Loaded has run.
            ftrgucFundsReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        /// <summary>
        /// With the filter checkbox checked, this sends the same filter arguments as Submit, with
        /// record count 0. Otherwise it repeats the constructor's unfiltered load: product range
        /// "0" to "0" and the configured page count.
        /// </summary>
        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            if (chkFilter.IsChecked.Value)
            {
                // When the Date option is picked, FromProductDate and ToProductDate hold values,
                // today's when none was chosen; with All picked the dates go as empty strings and
                // the option as "A".
                LoadReports(string.Empty, objAllocaReportVM.SelectedFromProduct.ProductId, objAllocaReportVM.SelectedToProduct.ProductId, rbtAll.IsChecked.Value ? string.Empty : objAllocaReportVM.FromProductDate.Value.ToString("dd-MMM-yyyy"), rbtAll.IsChecked.Value ? string.Empty : objAllocaReportVM.ToProductDate.Value.ToString("dd-MMM-yyyy"), 0, "A", rbtAll.IsChecked.Value ? "A" : string.Empty, "Ac");
            }
            else
            {
                LoadReports(string.Empty, "0", "0", string.Empty, string.Empty, string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count), "A", "A", "Ac");
            }
        }


        /// <summary>
        /// Shows the progress bar only when it is collapsed, so a second call made while a request
        /// is pending leaves it as it is. All nine arguments go to the service unchanged, and the
        /// result comes back through the completion handler.
        /// </summary>
        public void LoadReports(string strProductId, string strFromProductId, string strToProductId, string strFromProductDate, string strToProductDate, int iRecordCount, string strTransactionType, string strOpt, string strProductSelection)
        {
            if (ProgressBar.Visibility == Visibility.Collapsed) ProgressBar.Show();
            objReports.GetFundAllocReport(strProductId, strFromProductId, strToProductId, strFromProductDate, strToProductDate, iRecordCount, strTransactionType, strOpt, strProductSelection);
        }


        /// <summary>
        /// Columns and sources go to the grid first. The no-data label then follows whether the
        /// returned table has any rows, and the progress bar is hidden last.
        /// </summary>
        void objReports_GetFundAllocReportCompleted(object sender, ReportEventArgs e)
        {
            ftrgucFundsReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);

            // An empty row list makes the label visible. Any row at all collapses it.
            if (e.BindableGridDataTable.lstGridDataRows.Any())
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Collapsed;
            else
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Visible;
            if (ProgressBar.Visibility == Visibility.Visible) ProgressBar.Hide();
        }

        /// <summary>
        /// Sends the chosen product range with record count 0. When rbtAll is checked, the dates go
        /// as empty strings and the option as "A". Otherwise the dates are formatted with the
        /// "dd-MMM-yyyy" pattern and the option is empty.
        /// </summary>
        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            LoadReports(string.Empty, objAllocaReportVM.SelectedFromProduct.ProductId, objAllocaReportVM.SelectedToProduct.ProductId, rbtAll.IsChecked.Value ? string.Empty : objAllocaReportVM.FromProductDate.Value.ToString("dd-MMM-yyyy"), rbtAll.IsChecked.Value ? string.Empty : objAllocaReportVM.ToProductDate.Value.ToString("dd-MMM-yyyy"), 0, "A", rbtAll.IsChecked.Value ? "A" : string.Empty, "Ac");
        }
    }
}
