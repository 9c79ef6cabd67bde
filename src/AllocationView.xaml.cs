/*
 * Code-behind for a form bound to an AllocationViewModel, which it creates and sets as its data
 * context. A progress bar shows from construction until the model raises LoadCompleted. Submit
 * runs the model's validations first and sends only if they leave no errors. When the model
 * reports the result, the view clears the inputs, reloads the report and the products on success,
 * and always shows the returned message.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using C1.Silverlight;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    public partial class AllocationView : FTUserControl
    {
        #region "Data Members"
        private AllocationViewModel objAllocationVM;
        #endregion

        public AllocationView()
        {
            InitializeComponent();
            // Stays visible until the model raises LoadCompleted, whose handler hides it.
            progressBarSubmit.Show();
            objAllocationVM = new AllocationViewModel();
            this.DataContext = objAllocationVM;
            this.Loaded += new RoutedEventHandler(AllocationView_Loaded);
            this.Unloaded += new RoutedEventHandler(AllocationView_Unloaded);
            DefaultFocusElement = cbFromProduct;          
        }

        #region "Events"
        private void AllocationView_Loaded(object sender, RoutedEventArgs e)
        {
            objAllocationVM.SubmitCompleted += new AllocationViewModel.SubmitCompletedHandler(objAllocationVM_SubmitCompleted);
            objAllocationVM.LoadCompleted += new AllocationViewModel.LoadCompleteHandler(objAllocationVM_LoadCompleted);
            DefaultFocusElement.Focus();
        }
        void objAllocationVM_LoadCompleted()
        {
            if (progressBarSubmit.Visibility == Visibility.Visible)
                progressBarSubmit.Hide();
        }

        void objAllocationVM_SubmitCompleted(bool status, string message)
        {
            objAllocationVM.Clear();
                        
            if (status)
            {
                // An empty configured page count becomes 0; a non-numeric one makes int.Parse
                // throw here.
                ftReport.LoadReports("0", string.Empty, string.Empty, string.Empty, string.Empty, 
                                     string.IsNullOrEmpty(ConfigManager.PG_MiniReport_Page_Count) ? 0 : int.Parse(ConfigManager.PG_MiniReport_Page_Count), "A", "A", "Ac");

                objAllocationVM.SetProducts();
            }
            else
                ftReport.ProgressBar.Hide();

            FTSLMessageBox.Show(message);
        }

        private void AllocationView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing with a new delegate works because delegates compare equal by target and
            // method.
            objAllocationVM.SubmitCompleted -= new AllocationViewModel.SubmitCompletedHandler(objAllocationVM_SubmitCompleted);
        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {
            objAllocationVM.CheckPrimaryValidations();
            // HasErrors is read right after validation, so a failing check returns before the
            // report progress bar is shown.
            if (objAllocationVM.HasErrors)
                return;

            ftReport.ProgressBar.Show();
            objAllocationVM.Submit();
            
        }

        private void btnClear_Click(object sender, RoutedEventArgs e)
        {
            objAllocationVM.Clear();
        }
        #endregion
    }
}
