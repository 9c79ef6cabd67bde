/*
 * Runs a payout entry form bound to a PayoutViewModel, with a payout report embedded in
 * gridFTPayoutReport. The constructor shows a progress bar, which stays up until both the view
 * model's products-loaded event and the report's loading-completed event have set their flags. The
 * report handler is attached on Loaded and removed on Unloaded. Submit validates first, shows the
 * bar, and the completion event hides it and refreshes the report.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.DataGrid.Filters;
using GalaSoft.MvvmLight;
using System.Windows.Browser;
using System.Windows.Threading;

namespace IxtaVel.PG
{
    public partial class PayoutView : FTUserControl
    {
        PayoutViewModel objPayoutViewModel;
        PayoutReport payoutReport;
        private bool isInputDataLoaded;
        private bool isReportLoaded;
        public PayoutView()
        {
            InitializeComponent();
            progressBar.Show();
            objPayoutViewModel = new PayoutViewModel();
            this.DataContext = objPayoutViewModel;
            this.Loaded += new RoutedEventHandler(PayoutView_Loaded);
            this.Unloaded +=new RoutedEventHandler(PayoutView_Unloaded);
            objPayoutViewModel.evtProductsLoaded +=new PayoutViewModel.ProductsLoaded(objPayoutViewModel_evtProductsLoaded);
            objPayoutViewModel.evtPayoutSubmitCompleted +=new PayoutViewModel.PayoutSubmitCompleted(objPayoutViewModel_evtPayoutSubmitCompleted);
            // An empty or null config value gives a page count of 0; a non-numeric value makes
            // int.Parse throw here in the constructor.
            payoutReport = new PayoutReport(string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 
                0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count),"");
            gridFTPayoutReport.Children.Add(payoutReport);
            payoutReport.ftrgucPayoutReport.Loaded += new RoutedEventHandler(ftrgucPayoutReport_Loaded);
            this.DefaultFocusElement = cbProduct;
        }

        void objPayoutViewModel_evtPayoutSubmitCompleted()
        {
            // This hides the bar no matter what the load flags say, since it was shown by
            // btnSubmit_Click.
            progressBar.Hide();
            payoutReport.Refresh();
        }

        void HideBusyIndicator()
        {
            // The two events can arrive in either order, so each sets its own flag and calls here.
            // The flags are never reset.
            if (isInputDataLoaded && isReportLoaded)
                progressBar.Hide();
        }
        void ftrgucPayoutReport_Loaded(object sender, RoutedEventArgs e)
        {
        }

        void objPayoutViewModel_evtProductsLoaded()
        {
            isInputDataLoaded = true;
            HideBusyIndicator();
        }
        void PayoutView_Unloaded(object sender, RoutedEventArgs e)
        {
            payoutReport.evtReportLoadingCompleted -=new PayoutReport.ReportLoadComplete(payoutReport_evtReportLoadingCompleted);
        }

        void PayoutView_Loaded(object sender, RoutedEventArgs e)
        {
            this.DefaultFocusElement.Focus();
            // Subscribing here pairs with the removal in Unloaded, so reloading the view does not
            // stack handlers.
            payoutReport.evtReportLoadingCompleted += new PayoutReport.ReportLoadComplete(payoutReport_evtReportLoadingCompleted);

        }

        void payoutReport_evtReportLoadingCompleted()
        {
            isReportLoaded = true;
            HideBusyIndicator();
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            objPayoutViewModel.CheckPrimaryValidations();
            // The bar is shown only when validation passes; otherwise no completion event would
            // hide it.
            if (!objPayoutViewModel.HasErrors)
            {
                progressBar.Show();
                objPayoutViewModel.Submit();
            }
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objPayoutViewModel.Clear();
        }
    }
}
