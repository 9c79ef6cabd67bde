/*
 * Holds the filters for a payout report: a product chosen from a list supplied by the service, an
 * all-or-date-range choice, and a from date and a to date. The constructor seeds the list with a
 * placeholder whose key is "0", so a selection exists at once. It then requests the products
 * asynchronously with the user's token, and the completion handler replaces the list.
 * CheckPrimaryValidations records at most one error in the base class's error store, which
 * ClearErrors empties.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    public class PayoutReportViewModel:BaseViewModel
    {
        public bool IsAll { get { return blIsAll; } set { blIsAll = value; RaisePropertyChanged("IsAll"); } }
        public bool IsDate { get { return blIsDate; } set { blIsDate = value; RaisePropertyChanged("IsDate"); } }
        private bool blIsDate;
        private SLDictionary selectedProduct;
        /// <summary>
        /// Both dates keep only their date part, so comparisons with DateTime.Today compare whole
        /// days.
        /// </summary>
        public DateTime FromDate { get { return dtFromDate; } set { dtFromDate = value.Date; RaisePropertyChanged("FromDate"); } }
        public DateTime ToDate { get { return dtToDate; } set { dtToDate = value.Date; RaisePropertyChanged("ToDate"); } }
        public SLDictionary SelectedProduct { get { return selectedProduct; } set { selectedProduct = value; RaisePropertyChanged("SelectedProduct"); } }

        public ObservableCollection<SLDictionary> ProductList
        {
            get { return productList; }
            set { productList = value; }
        }

        private ObservableCollection<SLDictionary> productList;

        /// <summary>
        /// IsAll starts true, and both dates start at today's date.
        /// </summary>
        private bool blIsAll = true;
        private DateTime dtFromDate = DateTime.Now.Date;
        private DateTime dtToDate = DateTime.Now.Date;
        public string TransactionLabel
        {
            get
            {
                return string.Format("Last {0} Transactions", ConfigManager.PG_MiniReport_Page_Count);
            }
        }
        #region "Constructor"
        public PayoutReportViewModel()
        {
            ProductList = new ObservableCollection<SLDictionary>();
            ProductList.Insert(0, new SLDictionary("0", "Select Product"));
            RaisePropertyChanged("ProductList");
            SelectedProduct = ProductList[0];
            PGWCF.PGWCFClient wcfClient = new PGWCF.PGWCFClient();
            string encryptedRequest = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
            wcfClient.GetProductsCompleted += new EventHandler<PGWCF.GetProductsCompletedEventArgs>(wcfClient_GetProductsCompleted);
            wcfClient.GetProductsAsync(encryptedRequest, User.OCToken);
        }

        void wcfClient_GetProductsCompleted(object sender, PGWCF.GetProductsCompletedEventArgs e)
        {
            // The list is cleared before parsing; if parsing throws, the catch logs the exception
            // and the list stays empty, with SelectedProduct unchanged.
            ProductList.Clear();
            try
            {
                // On an error, a false status or an empty string, only the placeholder is put
                // back.
                if (e.Error == null && e.Result.ResponseStatus && !String.IsNullOrEmpty(e.Result.ResponseString))
                {
                    string sRespMessage = e.Result.ResponseString;
                    // A reply such as "1|Alpha$2|Beta$" loses the text from its last '$' onward
                    // and splits into "1|Alpha" and "2|Beta". No placeholder is added on this
                    // path, so the first real product becomes selected.
                    sRespMessage = sRespMessage.Remove(sRespMessage.LastIndexOf('$'));
                    List<string> listProducts = sRespMessage.Split('$').ToList();
                    IEnumerable<SLDictionary> menuList = listProducts.Select(a => a.Split('|')).Select(b => new SLDictionary(b[0], b[1]));
                    ProductList.AddRange(menuList.ToList());
                }
                else
                    ProductList.Insert(0, new SLDictionary("0", "Select Product"));
                RaisePropertyChanged("ProductList");
                SelectedProduct = ProductList[0];
            }
            catch (Exception ex)
            {
                IxtaVel.Common.LogManager.WriteErrorLog("PayoutReportViewModel.cs", "wcfClient_GetProductsCompleted", ex);
            }
        }
        #endregion
        #region "Primary Validations"
        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();
                // The rules run in order, and each one returns after adding its error, so at most
                // one message appears. With FromDate on the 10th and ToDate on the 5th, only the
                // "greater than To Date" error is added, even when both dates are in the future.
                if (SelectedProduct.Key == "0")
                {
                    AddError("SelectedProduct", "Please select the Product");
                    return;
                }
                if (FromDate > ToDate)
                {
                    AddError("FromDate", "From Date cannot be greater than To Date");
                    return;
                }
                if (FromDate > DateTime.Today)
                {
                    AddError("FromDate", "From Date cannot be greater than today");
                    return;
                }
                if (ToDate > DateTime.Today)
                {
                    AddError("ToDate", "To Date cannot be greater than today");
                    return;
                }
            }
            catch (Exception)
            {
            }
        }
        public void ClearErrors()
        {
            RemoveAllErrors();
        }
        #endregion
    }
}
