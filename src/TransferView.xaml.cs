/*
 * Drives the fund-transfer page. It binds a TransferViewModel, embeds a FundsTransferReport,
 * scrolls a strip of bank logos on a DispatcherTimer, opens hyperlinks from a rich text box, and
 * handles Submit and Clear. The busy indicator is shown in the constructor and hidden only after
 * both the view model's input data and the report have signalled completion, tracked by two flags.
 * Loaded attaches the event handlers and starts the timer, and Unloaded detaches them and stops
 * it. Submit runs validation first and shows progress. When the submit completes without errors,
 * the report is refreshed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using C1.Silverlight;
using IxtaVel.Common;
using System.Windows.Threading;

using GalaSoft.MvvmLight.Messaging;
using System.Windows.Browser;


namespace IxtaVel.PG
{
    public partial class TransferView : FTUserControl
    {
        TransferViewModel objTransferViewModel;
        FundsTransferReport ftReport;
        private string hdUrl;
        string hidFlagValue;
        string lblProcessOpenText;
        string hdInterfaceType = string.Empty;
        string hidCurrentDate;
        string hidExpiryDate;
        string hidExpiryRange;
        string hidHoldExpiryDate;
        string hidMappedBank;
        string hdTransactionId = string.Empty;
        string hdBlockThirdParty = string.Empty;
        string hdProduct;
        string strProduct;
        string strMasterBankId = string.Empty;

        /// <summary>
        /// Scroll direction for the logo strip. In Tick, 1 moves right and wraps to the left end,
        /// and -1 moves left and wraps to the right end.
        /// </summary>
        private int direction = 1;
        /// <summary>
        /// Timer interval in milliseconds. At 30 ms the timer ticks about 33 times a second, and
        /// with speed 5 the strip moves about 165 pixels a second.
        /// </summary>
        private int timerinterval = 30;
        DispatcherTimer _timer = new DispatcherTimer();
        /// <summary>
        /// Pixels scrolled per tick, multiplied by direction.
        /// </summary>
        int speed = 5;
        double _pauseTicks;

        /// <summary>
        /// Both flags must be true before HideBusyIndicator hides the progress bar, so the order in
        /// which the two loads finish does not matter.
        /// </summary>
        bool isReportLoaded;
        bool isInputLoaded;

        public TransferView()
        {
            InitializeComponent();
            progressBar.Show();
            objTransferViewModel = new TransferViewModel();
            DataContext = objTransferViewModel;
            // The page count falls back to 0 when the configured setting is empty.
            ftReport = new FundsTransferReport(string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count), "");
            gridFTReport.Children.Add(ftReport);
            // Handled here rather than in the report, because the click changes elements that
            // belong to this page.
            ftReport.chkDetailedSummary.Click += new RoutedEventHandler(chkDetailedSummary_Click);
            this.Loaded += new RoutedEventHandler(TransferView_Loaded);
            this.Unloaded += new RoutedEventHandler(TransferView_Unloaded);

            ftReport.ftrgucFundsReport.Loaded += new RoutedEventHandler(ftrgucFundsReport_Loaded);

            DefaultFocusElement = cbProduct;

            // Only the interval is set here. Tick is attached and the timer started in Loaded, so
            // nothing scrolls before the control is loaded.
            _timer.Interval = new TimeSpan(0, 0, 0, 0, timerinterval);
        }

        void ftReport_evtReportLoadingCompleted()
        {
            isReportLoaded = true;
            HideBusyIndicator();
        }

        /// <summary>
        /// Called by both load-completion handlers. Only the second one to arrive finds both flags
        /// set and hides the bar.
        /// </summary>
        void HideBusyIndicator()
        {
            if (isReportLoaded && isInputLoaded)
                progressBar.Hide();
        }

       


        /// <summary>
        /// On the first tick the logo items are padded with ActualWidth - 150 on both sides, so
        /// logos can scroll in from and out past the edges. For example, a width of 800 gives
        /// margins of 650. At the end the strip is heading toward, the offset jumps to the other
        /// end, and then it advances by speed times direction.
        /// </summary>
        protected void Tick(object sender, EventArgs e)
        {
            // A zero left margin means padding has not been applied yet, so later ticks skip this
            // step.
            if (ItemsControlLogo.Margin.Left == 0)
                ItemsControlLogo.Margin = new Thickness(this.ActualWidth - 150, 0, this.ActualWidth-150 , 0);

            if (scrollBankLogo.HorizontalOffset == 0 && direction == -1)
            {
                ItemsControlLogo.Visibility = Visibility.Collapsed;
                ScrollViewerExtensions.ScrollToRight(scrollBankLogo);
                ItemsControlLogo.Visibility = Visibility.Visible;
            }

            else if (scrollBankLogo.HorizontalOffset == scrollBankLogo.ScrollableWidth && direction == 1)
            {
                ItemsControlLogo.Visibility = Visibility.Collapsed;
                ScrollViewerExtensions.ScrollToLeft(scrollBankLogo);
                ItemsControlLogo.Visibility = Visibility.Visible;
            }

            // The current horizontal offset is the base for this tick's scroll step.
            _pauseTicks = scrollBankLogo.HorizontalOffset;
            scrollBankLogo.ScrollToHorizontalOffset(_pauseTicks + speed * direction);
            if (direction == 0)
                _pauseTicks++;
            else
                _pauseTicks--;
        }

        /// <summary>
        /// Hovering over the logos pauses the scrolling. Leaving restarts the timer from the
        /// current offset.
        /// </summary>
        private void ItemsControlLogo_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _timer.Stop();
        }

        private void ItemsControlLogo_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            _timer.Start();
        }


        /// <summary>
        /// Raised by the view model when its input data has loaded. Sets the input flag and may
        /// hide the busy indicator.
        /// </summary>
        void objTransferViewModel_evtInputDataLoaded()
        {
            isInputLoaded = true;
            HideBusyIndicator();
        }

        /// <summary>
        /// The progress bar is hidden whatever the outcome. The report is refreshed only when the
        /// view model has no errors, so a failed submit keeps the current rows.
        /// </summary>
        void objTransferViewModel_evtTransferSubmitCompleted()
        {
            progressBar.Hide();
            if (!objTransferViewModel.HasErrors)
                ftReport.Refresh();
        }

        /// <summary>
        /// A null IsChecked counts as unchecked. Checking hides the download form and the
        /// supported-banks grid, and unchecking shows them again.
        /// </summary>
        private void chkDetailedSummary_Click(object sender, RoutedEventArgs e)
        {
            CheckBox chkDetailSummary = sender as CheckBox;

            if (chkDetailSummary.IsChecked ?? false)
            {
                rtbDownloadForm.Visibility = Visibility.Collapsed;
                grdSupportedBanks.Visibility = Visibility.Collapsed;
            }
            else
            {
                rtbDownloadForm.Visibility = Visibility.Visible;
                grdSupportedBanks.Visibility = Visibility.Visible;
            }
        }

        void ftrgucFundsReport_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Undoes each subscription made in Loaded. The timer is stopped before Tick is detached.
        /// </summary>
        void TransferView_Unloaded(object sender, RoutedEventArgs e)
        {
            rtbDownloadForm.RequestNavigate -= new EventHandler<C1.Silverlight.RichTextBox.RequestNavigateEventArgs>(rtbDownloadForm_RequestNavigate);
            objTransferViewModel.evtTransferSubmitCompleted -= new TransferViewModel.TransferSubmitCompleted(objTransferViewModel_evtTransferSubmitCompleted);
            objTransferViewModel.evtInputDataLoaded -= new TransferViewModel.InputDataLoaded(objTransferViewModel_evtInputDataLoaded);
            ftReport.evtReportLoadingCompleted -= new FundsTransferReport.ReportLoadComplete(ftReport_evtReportLoadingCompleted);
            _timer.Stop();
            _timer.Tick -= new EventHandler(Tick);
        }

        /// <summary>
        /// Handlers are attached here and removed in Unloaded. Focus goes to cbProduct, which the
        /// constructor set as DefaultFocusElement.
        /// </summary>
        void TransferView_Loaded(object sender, RoutedEventArgs e)
        {
            rtbDownloadForm.RequestNavigate += new EventHandler<C1.Silverlight.RichTextBox.RequestNavigateEventArgs>(rtbDownloadForm_RequestNavigate);
            objTransferViewModel.evtTransferSubmitCompleted += new TransferViewModel.TransferSubmitCompleted(objTransferViewModel_evtTransferSubmitCompleted);
            objTransferViewModel.evtInputDataLoaded += new TransferViewModel.InputDataLoaded(objTransferViewModel_evtInputDataLoaded);
            ftReport.evtReportLoadingCompleted += new FundsTransferReport.ReportLoadComplete(ftReport_evtReportLoadingCompleted);

            _timer.Tick += new EventHandler(Tick);
            _timer.Start();

            DefaultFocusElement.Focus();
            
        }

        private void rtbDownloadForm_RequestNavigate(object sender, C1.Silverlight.RichTextBox.RequestNavigateEventArgs e)
        {
            string strNavigateUri = e.Hyperlink.NavigateUri.ToString();

            // Links containing ".com" are treated as email addresses and opened as a mailto URI
            // with the subject "Feedback".
            if (strNavigateUri.Contains(".com"))
            {
                HtmlPage.Window.Navigate(new Uri("mailto:" + strNavigateUri + "?subject=Feedback"));
            }
            else
            {
                string strSLHostedPath = Application.Current.Host.Source.AbsoluteUri;

                // Everything from "/ClientBin" onward is cut from the host package's address, and
                // "/Files/" is added. For example, ".../ClientBin/App.xap" becomes ".../Files/"
                // followed by the link text, opened in a new window.
                strSLHostedPath = strSLHostedPath.Substring(0, strSLHostedPath.IndexOf(@"/ClientBin"));

                strSLHostedPath = strSLHostedPath + @"/Files/";

                HtmlPage.Window.Navigate(new Uri(strSLHostedPath + strNavigateUri), "_blank");
            }
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs first. The progress bar is shown only when submitting, and the
            // submit-completed handler hides it.
            objTransferViewModel.CheckPrimaryValidations();
            if (!objTransferViewModel.HasErrors)
            {
                progressBar.Show();
                objTransferViewModel.Submit();
            }
        }
        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            // Only Yes clears the fields, passing "F". No and Cancel leave the form as it is.
            FTSLMessageBox.Show("Are you sure you want to clear all the items?", "Transfer Fund", C1MessageBoxButton.YesNoCancel, (result) =>
            {
                if (result == MessageBoxResult.Yes) objTransferViewModel.ClearFields("F");
            });
        }
    }

}
