/*
 * Withdrawal entry screen that pairs a WithdrawalViewModel with a report control showing recent
 * transactions. The screen's progress bar is shown from construction until the view model raises
 * LoadCompleted. Submit validates through the view model, shows the report's progress bar and
 * hands off the request. The SubmitCompleted handler clears the form, either reloads the report or
 * hides its progress bar, and shows the returned message. View-model events are attached on
 * Loaded, after construction.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using C1.Silverlight.DataGrid;

namespace IxtaVel.PG
{
    public partial class WithdrawalView : FTUserControl
    {
        WithdrawalViewModel objWithdrawalVM;
        public WithdrawalView()
        {
            InitializeComponent();
            progressBarSubmit.Show();
            objWithdrawalVM = new WithdrawalViewModel();
            this.DataContext = objWithdrawalVM;
            this.Loaded += WithdrawalView_Loaded;
            this.Unloaded += WithdrawalView_Unloaded;
            DefaultFocusElement = cbFromProduct;
        }

        void WithdrawalView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            objWithdrawalVM.SubmitCompleted += new WithdrawalViewModel.SubmitCompletedHandler(objWithdrawalVM_SubmitCompleted);
            objWithdrawalVM.LoadCompleted += new WithdrawalViewModel.LoadCompletedHandler(objWithdrawalVM_LoadCompleted);
            this.DefaultFocusElement.Focus();
        }

        void objWithdrawalVM_LoadCompleted()
        {
            // Hidden only while still visible, so a repeated LoadCompleted does nothing.
            if (progressBarSubmit.Visibility == System.Windows.Visibility.Visible)
                progressBarSubmit.Hide();
        }

        void objWithdrawalVM_SubmitCompleted(bool status, string message)
        {
            objWithdrawalVM.Clear();
            // On success the report reloads with empty filters and the configured mini-report
            // count, using 0 when that setting is empty. On failure nothing reloads, so the
            // progress bar shown in btnSubmit_Click is hidden here instead.
            if (status)
                ftReport.LoadReports(string.Empty,string.Empty,string.Empty, string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count));
            else
                ftReport.ProgressBar.Hide();
            FTSLMessageBox.Show(message);
        }

        void WithdrawalView_Unloaded(object sender, System.Windows.RoutedEventArgs e)
        {
            objWithdrawalVM.SubmitCompleted -= objWithdrawalVM_SubmitCompleted;
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            objWithdrawalVM.CheckPrimaryValidations();
            if (objWithdrawalVM.HasErrors)
                return;
            ftReport.ProgressBar.Show();
            objWithdrawalVM.Submit();
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objWithdrawalVM.Clear();
        }
    }
}
