/*
 * View model for a withdrawal form. It loads a product list and a disclaimer from the PGWCF
 * service asynchronously, checks the chosen product and amount, and submits an encrypted request.
 * Products is given a placeholder first entry with id "0", which validation treats as no choice
 * and Clear restores. Each service call uses a new client. The completion handlers update the
 * bound properties and raise LoadCompleted or SubmitCompleted for the view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Globalization;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    public class WithdrawalViewModel : BaseViewModel
    {
        #region "Data Members"
        private string strDisclaimerHTML;
        private bool blnIsNoDataLabelVisible;
        private bool blnIsReportVisible;
        private PeriodicityData selectedProduct;
        private double dAllocAmount;
        #endregion

        #region "Events"
        public delegate void SubmitCompletedHandler(bool status, string message);
        /// <summary>
        /// Carries the success flag and the message the view shows to the user.
        /// </summary>
        public event SubmitCompletedHandler SubmitCompleted;
        public delegate void LoadCompletedHandler();
        public event LoadCompletedHandler LoadCompleted;
        #endregion

        #region "Properties"
        /// <summary>
        /// Each setter stores the value and raises PropertyChanged with its own name so bound
        /// controls refresh. There is no equality check, so assigning the same value still
        /// notifies.
        /// </summary>
        public string DisclaimerHTML
        {
            get { return strDisclaimerHTML; }
            set
            {
                strDisclaimerHTML = value;
                RaisePropertyChanged("DisclaimerHTML");
            }
        }
        public bool IsNoDataLabelVisible
        {
            get { return blnIsNoDataLabelVisible; }
            set
            {
                blnIsNoDataLabelVisible = value;
                this.RaisePropertyChanged("IsNoDataLabelVisible");
            }
        }
        public bool IsReportVisible
        {
            get { return blnIsReportVisible; }
            set
            {
                blnIsReportVisible = value;
                this.RaisePropertyChanged("IsReportVisible");
            }
        }
        public PeriodicityData SelectedProduct
        {
            get { return selectedProduct; }
            set
            {
                selectedProduct = value;
                this.RaisePropertyChanged("SelectedProduct");
            }
        }
        public double AllocAmount
        {
            get { return dAllocAmount; }
            set
            {
                dAllocAmount = value;
                this.RaisePropertyChanged("AllocAmount");
            }
        }
        /// <summary>
        /// The auto-property raises no change itself, so code that refills the collection raises
        /// "Products" by hand.
        /// </summary>
        public ObservableCollection<PeriodicityData> Products { get; set; }
        #endregion

        #region "Constructor"
        public WithdrawalViewModel()
        {
            Products = new ObservableCollection<PeriodicityData>();
            // The placeholder gives the list an entry before the service answers, so
            // SelectedProduct and Clear have something at index 0.
            Products.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            RaisePropertyChanged("Products");
            SelectedProduct = Products[0];

            PGWCF.PGWCFClient wcfClient = new PGWCF.PGWCFClient();
            string strRequest = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
            wcfClient.GetWithdrawalProductsCompleted += new EventHandler<PGWCF.GetWithdrawalProductsCompletedEventArgs>(wcfClient_GetWithdrawalProductsCompleted);
            // Both requests go out on the same client, and nothing here fixes the order in which
            // their completions arrive.
            wcfClient.GetWithdrawalProductsAsync(strRequest);

            wcfClient.GetPGDiscalimerCompleted += new EventHandler<PGWCF.GetPGDiscalimerCompletedEventArgs>(wcfClient_GetPGDiscalimerCompleted);
            wcfClient.GetPGDiscalimerAsync("FundWithdr");
        }
        #endregion

        #region "Methods"
        public void Submit()
        {
            PGWCF.PGWCFClient wcfClient = new PGWCF.PGWCFClient();
            // AllocAmount.ToString() formats with the current culture, so 1500.5 may be sent as
            // "1500,5" under a comma-decimal culture.
            string strSubmitRequest = CommonMethods.Encrypt(PGMethods.CreateWithdrawalSubmitRequest(SelectedProduct.ProductId, AllocAmount.ToString()));
            wcfClient.SubmitWithdrawalRequestCompleted += new EventHandler<PGWCF.SubmitWithdrawalRequestCompletedEventArgs>(wcfClient_SubmitWithdrawalRequestCompleted);
            wcfClient.SubmitWithdrawalRequestAsync(strSubmitRequest);
        }
        public void Clear()
        {
            AllocAmount = 0;
            // Products[0] throws if the list is empty, so this needs the placeholder to be
            // present.
            SelectedProduct = Products[0];
        }
        public void CheckPrimaryValidations()
        {
            try
            {
                // Earlier errors are dropped first. Each check returns on failure, so at most one
                // validation error is recorded per call.
                RemoveAllErrors();

                if (SelectedProduct.ProductId.Equals("0"))
                {
                    AddError("SelectedProduct", "Please select product");
                    return;
                }

                // Covers zero as well as negative amounts.
                if (AllocAmount <= 0)
                {
                    AddError("AllocAmount", "Please enter valid amount");
                    return;
                }
                // The balance is the service's text, with a '.' decimal point; a value that cannot
                // be converted throws and fails the check below.
                if (AllocAmount > Convert.ToDouble(SelectedProduct.ProductBalance, CultureInfo.InvariantCulture))
                {
                    // For example, with a balance of "1000.00" an amount of 1200 adds this error,
                    // while 1000 passes because the test is strictly greater.
                    AddError("AllocAmount", "Amount entered cannot be greater than balance of Move From Product");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a null SelectedProduct or a balance that cannot be
                // converted, becomes an error on SelectedProduct with the exception text.
                AddError("SelectedProduct", ex.Message);
            }
        }

        #endregion

        #region "Event Handlers"
        void wcfClient_GetWithdrawalProductsCompleted(object sender, PGWCF.GetWithdrawalProductsCompletedEventArgs e)
        {

            // Cleared first so the list ends with only the placeholder when the call fails or
            // returns nothing.
            Products.Clear();

            if (e.Error == null && e.Result.ResponseStatus && !(string.IsNullOrEmpty(e.Result.ResponseString)))
            {
                string strResponse = e.Result.ResponseString;
                // Records end with '$' and fields are split by '|'. For example,
                // "1|P1|500.00$2|P2|0.00$" loses its last '$', then splits into two records of id,
                // name and balance. A response with no '$' makes Remove throw, and a record with
                // fewer than three fields throws on indexing.
                strResponse = strResponse.Remove(strResponse.LastIndexOf('$'));
                List<string> stringList = strResponse.Split(new char[] { '$' }).ToList();
                IEnumerable<string[]> splitList = from record in stringList select record.Split('|');
                List<PeriodicityData> pList = (from item in splitList select new PeriodicityData(item[0], item[1], item[2])).ToList();
                
                Products.AddRange(pList);
            }

            Products.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            RaisePropertyChanged("Products");
            SelectedProduct = Products[0];

            // Raised whether or not loading succeeded, so the view can always hide its progress
            // bar.
            if (LoadCompleted != null)
                LoadCompleted();
        }

        void wcfClient_GetPGDiscalimerCompleted(object sender, PGWCF.GetPGDiscalimerCompletedEventArgs e)
        {
            // On error the disclaimer keeps its previous value.
            if (e.Error == null)
                DisclaimerHTML = e.Result.ResponseString;
        }

        void wcfClient_SubmitWithdrawalRequestCompleted(object sender, PGWCF.SubmitWithdrawalRequestCompletedEventArgs e)
        {
            // Inputs are cleared before listeners are told, whether or not the request succeeded;
            // a failed call is told as a refused request with the error's message.
            Clear();
            if (SubmitCompleted != null)
                SubmitCompleted(e.Error == null && e.Result.ResponseStatus, e.Error == null ? e.Result.ResponseString : e.Error.Message);
        }
        #endregion
    }
}
