/*
 * Drives a screen that moves an amount from one product to another through the PGWCF service.
 * Construction fetches the product list and a disclaimer asynchronously. The product reply is
 * parsed into FromProducts, and choosing a From product rebuilds ToProducts from the targets
 * stored with that product in listProducts. CheckPrimaryValidations tests the selections and the
 * amount against the From balance, and Submit sends the encrypted request. The completion handler
 * stores the reply, resets the form through Clear and raises SubmitCompleted. After each rebuild,
 * both lists start with a placeholder whose id is "0", which means nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using IxtaVel.PG.PGWCF;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    public class AllocationViewModel : BaseViewModel
    {
        #region member variables
        private string strDisclaimerHTML;
        private bool blnIsNoDataLabelVisible;
        private bool blnIsReportVisible;
        private PeriodicityData selectedFromProduct;
        private PeriodicityData selectedToProduct;
        private string sFromBalance;
        private string sToBalance;
        /// <summary>
        /// Raw product entries from the last product reply, one per product, each shaped
        /// "id|name|balance^targets". FillToProducts looks up the chosen From product here to find
        /// its allowed targets.
        /// </summary>
        private List<string> listProducts = new List<string>();
        private double dAllocAmount;
        private string strResponseMessage;
        private bool bResponseStatus;

        /// <summary>
        /// Raised after every submit reply, once the form has been reset, with the stored status
        /// and message.
        /// </summary>
        public delegate void SubmitCompletedHandler(bool status, string message);
        public event SubmitCompletedHandler SubmitCompleted;

        /// <summary>
        /// Raised at the end of every product load, including one that failed and left only the
        /// placeholder.
        /// </summary>
        public delegate void LoadCompleteHandler();
        public event LoadCompleteHandler LoadCompleted;

        /// <summary>
        /// Holds the same parsed products as FromProducts, but without the placeholder entry.
        /// </summary>
        public ObservableCollection<PeriodicityData> AllProducts { get; set; }
        public ObservableCollection<PeriodicityData> FromProducts { get; set; }

        public ObservableCollection<PeriodicityData> ToProducts { get; set; }

        public string DisclaimerHTML
        {
            get
            {
                return strDisclaimerHTML;
            }
            set
            {
                strDisclaimerHTML = value;
                RaisePropertyChanged("DisclaimerHTML");
            }
        }

        public bool IsNoDataLabelVisible
        {
            get
            {
                return blnIsNoDataLabelVisible;
            }
            set
            {
                blnIsNoDataLabelVisible = value;
                RaisePropertyChanged("IsNoDataLabelVisible");
            }
        }

        public bool IsReportVisible
        {
            get
            {
                return blnIsReportVisible;
            }
            set
            {
                blnIsReportVisible = value;
                RaisePropertyChanged("IsReportVisible");
            }
        }

        /// <summary>
        /// Every assignment, even of the same item, rebuilds ToProducts and resets
        /// SelectedToProduct to its placeholder. This means the target must be picked again after
        /// any change to the From product.
        /// </summary>
        public PeriodicityData SelectedFromProduct
        {
            get
            {
                return selectedFromProduct;
            }
            set
            {
                selectedFromProduct = value;
                RaisePropertyChanged("SelectedFromProduct");
                FillToProducts();
            }
        }

        public PeriodicityData SelectedToProduct
        {
            get
            {
                return selectedToProduct;
            }
            set
            {
                selectedToProduct = value;
                RaisePropertyChanged("SelectedToProduct");
            }
        }

        public double AllocAmount
        {
            get
            {
                return dAllocAmount;
            }
            set
            {
                dAllocAmount = value;
                RaisePropertyChanged("AllocAmount");
            }
        }

        public string FromBalance
        {
            get
            {
                return sFromBalance;
            }
            set
            {
                sFromBalance = value;
                RaisePropertyChanged("FromBalance");
            }
        }

        public string ToBalance
        {
            get
            {
                return sToBalance;
            }
            set
            {
                sToBalance = value;
                RaisePropertyChanged("ToBalance");
            }
        }

        public string ResponseMessage
        {
            get
            {
                return strResponseMessage;
            }
            set
            {
                strResponseMessage = value;
                RaisePropertyChanged("ResponseMessage");
            }
        }

        public bool ResponseStatus
        {
            get
            {
                return bResponseStatus;
            }
            set
            {
                bResponseStatus = value;
                RaisePropertyChanged("ResponseStatus");
            }
        }

        public AllocationReportViewModel AllocationReport { get; set; }
        #endregion
        /// <summary>
        /// Initializes a new instance of the AllocationViewModel class.
        /// </summary>
        public AllocationViewModel()
        {
            AllProducts = new ObservableCollection<PeriodicityData>();
            FromProducts = new ObservableCollection<PeriodicityData>();
            ToProducts = new ObservableCollection<PeriodicityData>();

            // Both service calls share one client and complete independently, in no fixed order.
            string strRequest = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
           PGWCFClient wcfClient = new PGWCFClient();
            wcfClient.GetAllocationProductsCompleted += new EventHandler<GetAllocationProductsCompletedEventArgs>(wcfClient_GetAllocationProductsCompleted);
            wcfClient.GetAllocationProductsAsync(strRequest);
            wcfClient.GetPGDiscalimerCompleted += new EventHandler<GetPGDiscalimerCompletedEventArgs>(wcfClient_GetPGDiscalimerCompleted);
            wcfClient.GetPGDiscalimerAsync("FundAlloca");
        }

        public void Submit()
        {
            try
            {
                PGWCFClient wcfClient = new PGWCFClient();
                // The placeholder ids are not filtered here, so CheckPrimaryValidations is
                // expected to run first. Any exception while building or sending the request is
                // only logged, and SubmitCompleted is not raised in that case.
                string strRequest = CommonMethods.Encrypt(PGMethods.CreateAllocationSubmitRequest(SelectedFromProduct.ProductId, SelectedToProduct.ProductId, AllocAmount.ToString()));
                wcfClient.SubmitAllocationRequestCompleted += new EventHandler<SubmitAllocationRequestCompletedEventArgs>(wcfClient_SubmitAllocationRequestCompleted);
                wcfClient.SubmitAllocationRequestAsync(strRequest);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AllocationViewModel.cs", "Submit", ex);
            }
        }

        /// <summary>
        /// Assigning the From placeholder runs FillToProducts, which also resets the To list and
        /// selection. This needs FromProducts to hold at least the placeholder, as it does after
        /// any product load.
        /// </summary>
        public void Clear()
        {
            AllocAmount = 0;
            SelectedFromProduct = FromProducts[0];
        }
        /// <summary>
        /// Re-fetches the product list on a new client. Its completion handler replaces both lists
        /// and selections, while the balances and the amount are reset at once.
        /// </summary>
        public void SetProducts()
        {
            string strRequest = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
           PGWCFClient wcfClient = new PGWCFClient();
            wcfClient.GetAllocationProductsCompleted += new EventHandler<GetAllocationProductsCompletedEventArgs>(wcfClient_GetAllocationProductsCompleted);
            wcfClient.GetAllocationProductsAsync(strRequest);
            FromBalance = ToBalance = string.Empty;
            AllocAmount = 0;
        }

        /// <summary>
        /// Rebuilds the targets for the current From product. Example: the entry
        /// "1|A|100.00^2|B|50.00~3|C|20.00" with From id "1" yields targets B and C, after the
        /// placeholder.
        /// </summary>
        private void FillToProducts()
        {
            ToProducts.Clear();
            // For the From placeholder, the To list keeps only its own placeholder.
            if (SelectedFromProduct.ProductId != "0")
            {
                // Matches on the text before the first '|', which is the product's id.
                string tempValue = listProducts.FirstOrDefault(l => l.Split('|')[0] == SelectedFromProduct.ProductId);
                // Takes everything after the first '^'. For an entry ending in '^', the result is
                // empty and no targets are added.
                string tempProducts = tempValue.Substring(tempValue.IndexOf('^') + 1);
                if (!string.IsNullOrEmpty(tempProducts))
                {
                    // Targets are separated by '~', and each target is "id|name|balance", in the
                    // order the constructor expects.
                    var tempList = tempProducts.Split('~').ToList().Select(t => t.Split('|')).Select(a => new PeriodicityData(a[0], a[1], a[2])).ToList();
                    ToProducts.AddRange(tempList);
                }
            }
            ToProducts.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            // The collection instance stays the same, so this only signals bindings that its
            // contents were rebuilt.
            RaisePropertyChanged("ToProducts");
            // Placing the placeholder first means the To selection is always reset to "nothing
            // chosen" here.
            SelectedToProduct = ToProducts[0];
        }

        /// <summary>
        /// Stops at the first failing rule, so at most one error is recorded per call. Example: a
        /// balance of "100.00" with an amount of 150 records the balance error on AllocAmount. An
        /// exception from a missing selection or an unparsable balance is recorded under
        /// SelectedFromProduct.
        /// </summary>
        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();
                if (SelectedFromProduct.ProductId.Equals("0"))
                {
                    AddError("SelectedFromProduct", "Please select Move From Product");
                    return;
                }
                if (SelectedToProduct.ProductId.Equals("0"))
                {
                    AddError("SelectedToProduct", "Please select Move To Product");
                    return;
                }
                if (AllocAmount <= 0)
                {
                    AddError("AllocAmount", "Please enter valid Amount");
                    return;
                }
                // The balance is parsed from the service's string, which has a '.' decimal point;
                // a value that fails to parse throws and fails the check below.
                double dProductBalance = double.Parse(SelectedFromProduct.ProductBalance, CultureInfo.InvariantCulture);
                if (AllocAmount > dProductBalance)
                {
                    AddError("AllocAmount", "Amount entered cannot be greater than balance of Move From Product");
                    return;
                }
            }
            catch (Exception ex)
            {
                AddError("SelectedFromProduct", ex.Message);
            }
        }
        #region event handlers
        #region get allocation products
        /// <summary>
        /// Rebuilds the lists from scratch. If the call failed, or returned a false status or an
        /// empty string, only the placeholder is added.
        /// </summary>
        void wcfClient_GetAllocationProductsCompleted(object sender, GetAllocationProductsCompletedEventArgs e)
        {
            AllProducts.Clear();
            FromProducts.Clear();
            listProducts.Clear();
            if (e.Error == null && e.Result.ResponseStatus && !string.IsNullOrEmpty(e.Result.ResponseString))
            {
                string productString = e.Result.ResponseString;
                // Cuts off the text from the last '$' onward. A reply such as
                // "1|A|100.00^2|B|50.00$4|D|10.00^$" therefore splits into two entries, with no
                // empty one at the end.
                productString = productString.Remove(productString.LastIndexOf('$'));
                // listProducts must be filled before SelectedFromProduct is set below, because
                // that setter runs FillToProducts, which reads it.
                listProducts = productString.Split('$').ToList();
                // The text before '^' holds the product itself. For "1|A|100.00^..." this gives id
                // "1", name "A" and balance "100.00".
                var lstValues = listProducts.Select(c => c.Substring(0, c.IndexOf('^')).Split('|'));
                var lst = lstValues.Select(b => new PeriodicityData(b[0], b[1], b[2])).ToList();
                AllProducts.AddRange(lst);
                FromProducts.AddRange(lst);
            }
            FromProducts.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            RaisePropertyChanged("FromProducts");
            // Runs FillToProducts, so the To list is reset together with the From list.
            SelectedFromProduct = FromProducts[0];
            if (LoadCompleted != null)
                LoadCompleted();
        }
        #endregion
        #region disclaimer
        void wcfClient_GetPGDiscalimerCompleted(object sender, GetPGDiscalimerCompletedEventArgs e)
        {
            // Only a transport error is checked. The reply's own status is not tested before its
            // string is shown.
            if (e.Error == null)
                DisclaimerHTML = e.Result.ResponseString;
        }
        #endregion
        #region submit allocation request
        void wcfClient_SubmitAllocationRequestCompleted(object sender, SubmitAllocationRequestCompletedEventArgs e)
        {
            try
            {
                // A failed call is a refused request with the error's message.
                ResponseStatus = e.Error == null && e.Result.ResponseStatus;
                ResponseMessage = e.Error == null ? e.Result.ResponseString : e.Error.Message;
                // A submit reply may carry a disclaimer that replaces the one loaded at
                // construction.
                if (e.Error == null && e.Result.ResponseDictionary != null)
                    if (e.Result.ResponseDictionary.ContainsKey("Disclaimer"))
                        DisclaimerHTML = e.Result.ResponseDictionary["Disclaimer"];
                // Resets the amount and both selections after every reply, whether it succeeded or
                // not, before listeners are told.
                Clear();
                if (SubmitCompleted != null)
                    SubmitCompleted(ResponseStatus, ResponseMessage);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("AllocationViewModel.cs", "wcfClient_SubmitAllocationRequestCompleted", ex);
            }
        }
        #endregion
        #endregion
    }

    /// <summary>
    /// One selectable product: its id, display text and balance, all kept as strings from the
    /// service reply. The id "0" marks the placeholder entry.
    /// </summary>
    public class PeriodicityData
    {
        private string sProductId;

        public string ProductId
        {
            get
            {
                return sProductId;
            }
            set
            {
                sProductId = value;
            }
        }
        private string sProductValue;

        public string ProductValue
        {
            get
            {
                return sProductValue;
            }
            set
            {
                sProductValue = value;
            }
        }
        private string sProductBalance;

        public string ProductBalance
        {
            get
            {
                return sProductBalance;
            }
            set
            {
                sProductBalance = value;
            }
        }

        public PeriodicityData(string strProductId, string strProductValue, string sProductBalance)
        {
            ProductId = strProductId;
            ProductValue = strProductValue;
            ProductBalance = sProductBalance;
        }
    }
}
