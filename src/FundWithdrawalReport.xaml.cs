/*
 * Shows a report of fund withdrawal requests in the grid of an embedded report control, with
 * filtering by date range and status, and lets the user cancel a request from a link in the grid.
 * Loads go through one Reports object: LoadReports shows the progress bar and starts the request,
 * and the completion handler rebuilds the grid's columns and rows, puts the cancel link into its
 * column, hides the bar and shows or hides the no-data label. The filter values come from a
 * WithdrawalReportViewModel that is also the DataContext. Handlers are attached on Loaded and
 * removed on Unloaded. A finished cancellation triggers Refresh, which reloads with the current
 * filter settings.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight.DataGrid;
using System.ServiceModel;
using IxtaVel.Common;
using IxtaVel.PG.CustomControls;
using IxtaVel.PG.PGWCF;


namespace IxtaVel.PG
{
    public partial class FundWithdrawalReport : FTUserControl
    {
        /// <summary>
        /// A single Reports instance for the control's lifetime, so the completion handler is
        /// attached to and removed from the same object.
        /// </summary>
        Reports objReports = null;
        WithdrawalReportViewModel objWithdrReportVM = null;
        C1DataGrid dgrdFundWithdrawal = null;
        public FTSLProgressBar ProgressBar = null;
        /// <summary>
        /// The grid and progress bar are taken from the embedded report control. The first load
        /// starts here, after the completion handler is attached, so its reply is shown even when
        /// it comes before Loaded.
        /// </summary>
        public FundWithdrawalReport()
        {
            InitializeComponent();
            dgrdFundWithdrawal = ftrgucFundsReport.c1DGReports;
            ProgressBar = ftrgucFundsReport.progressBarSubmit;
            objReports = new Reports();
            objWithdrReportVM = new WithdrawalReportViewModel();
            this.DataContext = objWithdrReportVM;

            this.Loaded += new RoutedEventHandler(FundWithdrawalReport_Loaded);
            this.Unloaded += new RoutedEventHandler(FundWithdrawalReport_Unloaded);
            objReports.GetFundWithdrawReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundWithdrawReportCompleted);

            // Unfiltered load: empty dates and status, with the configured page count as the
            // record count. For example, a setting of "10" asks for 10 records, and an empty
            // setting sends 0.
            LoadReports(string.Empty, string.Empty, string.Empty,
                    string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count));
                
        }

        public void Refresh()
        {
            // Filtered loads always send a record count of 0. Unfiltered loads send the configured
            // count, the same as the constructor's first load.
            if (chkFilter.IsChecked.Value)
            {
                // "All" sends empty dates, so only the status narrows the list. Otherwise dates go
                // out as dd-MMM-yyyy text, and a date left empty leaves that end of the range open.
                LoadReports(rbtAll.IsChecked.Value || !objWithdrReportVM.FromDate.HasValue ? string.Empty : objWithdrReportVM.FromDate.Value.ToString("dd-MMM-yyyy"),
                            rbtAll.IsChecked.Value || !objWithdrReportVM.ToDate.HasValue ? string.Empty : objWithdrReportVM.ToDate.Value.ToString("dd-MMM-yyyy"),
                            objWithdrReportVM.StatusChar.ToString(), 0);
            }
            else
            {
                LoadReports(string.Empty, string.Empty, string.Empty,
                    string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count));
            }
        }

        void FundWithdrawalReport_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate with the same target and method matches the attached one, so this
            // removes it. A reply that arrives while the control is unloaded is not shown until
            // Loaded attaches the handler again.
            objReports.GetFundWithdrawReportCompleted -= new EventHandler<ReportEventArgs>(objReports_GetFundWithdrawReportCompleted);
            ftrgucFundsReport.RefreshButton.Click -= new RoutedEventHandler(RefreshButton_Click);
        }

        void FundWithdrawalReport_Loaded(object sender, RoutedEventArgs e)
        {
            // The constructor attached the completion handler already; it is taken off first so
            // that the first Loaded does not attach a second copy.
            objReports.GetFundWithdrawReportCompleted -= new EventHandler<ReportEventArgs>(objReports_GetFundWithdrawReportCompleted);
            objReports.GetFundWithdrawReportCompleted += new EventHandler<ReportEventArgs>(objReports_GetFundWithdrawReportCompleted);
            // Unloaded removes this handler, so each load and unload pair leaves at most one
            // Refresh handler on the button.
            ftrgucFundsReport.RefreshButton.Click += new RoutedEventHandler(RefreshButton_Click);
        }

        void RefreshButton_Click(object sender, RoutedEventArgs e)
        {
            Refresh();
        }
        
        
        void objReports_GetFundWithdrawReportCompleted(object sender, ReportEventArgs e)
        {
            // Columns and rows are replaced from the reply first. AddResourceToTemplateColumns
            // then edits the grid's current columns, so it must run after this call.
            ftrgucFundsReport.SetDataGridProperties(e.BindableDataColumns, e.BindableDataSources);
            AddResourceToTemplateColumns();
            if (ProgressBar.Visibility == Visibility.Visible)
                ProgressBar.Hide();
            // The no-data label depends only on whether the reply has any rows, not on what the
            // grid shows.
            if (e.BindableGridDataTable.lstGridDataRows.Any())
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Collapsed;
            else
                ftrgucFundsReport.lblNoDataExists.Visibility = Visibility.Visible;
        }

        private void CancelLinkButton_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                HyperlinkButton hlCancelBtn = sender as HyperlinkButton;
                // The request id to cancel comes from the CommandParameter bound in the cancel link
                // template.
                string strRequestId = hlCancelBtn.CommandParameter.ToString();

                // Each click creates its own client. The completion handler is attached before the
                // async call starts. The request built from the id is encrypted, and that
                // encrypted text is the whole message sent.
                PGWCFClient objWCFClient = new PGWCFClient();
                string strCancelMessage =
                    CommonMethods.Encrypt(PGMethods.CreateWithdrawalCancellationRequest(strRequestId));

                objWCFClient.CancelWithdrawalRequestCompleted +=
                    new EventHandler<CancelWithdrawalRequestCompletedEventArgs>(client_CancelWithdrawalRequestCompleted);
                objWCFClient.CancelWithdrawalRequestAsync(strCancelMessage);
                
            }
            catch (Exception ex)
            {
                // If sending fails, the error is logged and swallowed, and no refresh follows.
                LogManager.WriteErrorLog("FundWithdrawalReport.xaml.cs", "CancelLinkButton_Click", ex);
            }
        }

        void client_CancelWithdrawalRequestCompleted(object sender, CancelWithdrawalRequestCompletedEventArgs e)
        {
            Refresh();
        }
        
        void AddResourceToTemplateColumns()
        {
            try
            {
                // Only template columns are changed. Each one is right-aligned, and the one named
                // "_Cancel" gets this control's CancelLinkTemplate and cannot be sorted. If that
                // resource is missing, the as cast leaves its template null.
                for (int i = 0; i < dgrdFundWithdrawal.Columns.Count; i++)
                {
                    DataGridTemplateColumn column = dgrdFundWithdrawal.Columns[i] as DataGridTemplateColumn;
                    if (column != null)
                    {
                        column.HorizontalAlignment = HorizontalAlignment.Right;
                        if (column.Name == "_Cancel")
                        {
                            column.CellTemplate = this.Resources["CancelLinkTemplate"] as DataTemplate;
                            column.CanUserSort = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("FundWithdrawalReport.xaml.cs", "AddResourceToTemplateColumns", ex);
            }
        }

        public void LoadReports(string strFromDate, string strToDate, string strStatus, int nRecordCount)
        {
            // The bar is shown only when collapsed and hidden by the completion handler only when
            // visible. Overlapping loads therefore share one bar, and the first reply hides it.
            if (ProgressBar.Visibility == Visibility.Collapsed)
                ProgressBar.Show();
            objReports.GetFundWithdrawReport(strFromDate, strToDate, strStatus, nRecordCount);
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Unlike Refresh, Submit checks the view model's validations first and starts no load
            // while HasErrors is true. Dates are formatted as day, abbreviated month name and
            // four-digit year.
            objWithdrReportVM.CheckPrimaryValidations();
            if (!objWithdrReportVM.HasErrors)
                LoadReports(rbtAll.IsChecked.Value || !objWithdrReportVM.FromDate.HasValue ? string.Empty : objWithdrReportVM.FromDate.Value.ToString("dd-MMM-yyyy"),
                            rbtAll.IsChecked.Value || !objWithdrReportVM.ToDate.HasValue ? string.Empty : objWithdrReportVM.ToDate.Value.ToString("dd-MMM-yyyy"),
                            objWithdrReportVM.StatusChar.ToString(), 0);
        }

        /// <summary>
        /// Each status option shows the name of a Status value, which becomes the selected status.
        /// </summary>
        private void rbtStatus_Click(object sender, RoutedEventArgs e)
        {
            // The comparison is case-sensitive (ignoreCase is false), so an option whose text does
            // not exactly match a Status name makes Enum.Parse throw.
            objWithdrReportVM.SelectedStatus = (Status)Enum.Parse(typeof(Status), ((RadioButton)sender).Content.ToString(), false);
        }
    }
}
