/*
 * Drives a screen for choosing a source product and a target product for an allocation. The
 * constructor starts an asynchronous service call for the products. When the call completes, the
 * handler parses the reply into the source list and keeps the raw entries. Choosing a source then
 * rebuilds the target list from that source's own sub-entries. Each list starts with a placeholder
 * whose id is "0", and every change of source resets the target to that placeholder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using IxtaVel.Common;
namespace IxtaVel.PG
{
    public class AllocationReportViewModel : BaseViewModel
    {
        private bool blnIsNoDataLabelVisible;
        public bool IsNoDataLabelVisible
        {
            get { return blnIsNoDataLabelVisible; }
            set { blnIsNoDataLabelVisible = value; RaisePropertyChanged("IsNoDataLabelVisible"); }
        }

        private bool blnIsReportVisible;
        public bool IsReportVisible
        {
            get { return blnIsReportVisible; }
            set { blnIsReportVisible = value; RaisePropertyChanged("IsReportVisible"); }
        }

        private PeriodicityData selectedFromProduct;
        public PeriodicityData SelectedFromProduct
        {
            get { return selectedFromProduct; }
            set
            {
                selectedFromProduct = value;
                RaisePropertyChanged("SelectedFromProduct");
                // Each change of source rebuilds ToProducts from listProducts and resets
                // SelectedToProduct, so any target chosen earlier is dropped.
                FillToProducts();
            }
        }

        private PeriodicityData selectedToProduct;
        public PeriodicityData SelectedToProduct
        {
            get { return selectedToProduct; }
            set
            {
                selectedToProduct = value;
                RaisePropertyChanged("SelectedToProduct");
            }
        }

        private double dAllocAmount;

        public double AllocAmount
        {
            get { return dAllocAmount; }
            set { dAllocAmount = value; RaisePropertyChanged("AllocAmount"); }
        }

        private string sFromBalance;
        public string FromBalance
        {
            get { return sFromBalance; }
            set { sFromBalance = value; RaisePropertyChanged("FromBalance"); }
        }

        private string sToBalance;
        public string ToBalance
        {
            get { return sToBalance; }
            set { sToBalance = value; RaisePropertyChanged("ToBalance"); }
        }

        /// <summary>
        /// Holds the raw '$'-separated entries of the last product reply, each of the form
        /// id|name|field^targets, where targets are '~'-separated id|name|field triples;
        /// FillToProducts looks up the selected source here.
        /// </summary>
        List<string> listProducts = new List<string>();

        private string strResponseMessage;
        public string ResponseMessage
        {
            get { return strResponseMessage; }
            set { strResponseMessage = value; RaisePropertyChanged("ResponseMessage"); }
        }

        private bool bResponseStatus;
        public bool ResponseStatus
        {
            get { return bResponseStatus; }
            set { bResponseStatus = value; RaisePropertyChanged("ResponseStatus"); }
        }

        private DateTime? dtFromProductDate;

        public DateTime? FromProductDate
        {
            get { return dtFromProductDate; }
            set
            {
                // A null date is stored as today, so after construction this getter does not hand
                // back null.
                dtFromProductDate = value.HasValue ? value.Value : DateTime.Today;
                RaisePropertyChanged("FromProductDate");
            }
        }

        private DateTime? dtToProductDate;

        public DateTime? ToProductDate
        {
            get { return dtToProductDate; }
            set
            {
                dtToProductDate = value.HasValue ? value.Value : DateTime.Today;
                RaisePropertyChanged("ToProductDate");
            }
        }

        public ObservableCollection<PeriodicityData> AllProducts { get; set; }
        public ObservableCollection<PeriodicityData> FromProducts { get; set; }
        public ObservableCollection<PeriodicityData> ToProducts { get; set; }
        public AllocationReportViewModel AllocationReport { get; set; }

        public string TransactionLabel
        {
            get
            {
                return string.Format("Last {0} Transactions", ConfigManager.PG_MiniReport_Page_Count);
            }
        }

        #region Constructor
        public AllocationReportViewModel()
        {
            // The collections exist before SetProducts runs, so the completion handler and
            // FillToProducts have lists to clear and fill.
            AllProducts = new ObservableCollection<PeriodicityData>();
            FromProducts = new ObservableCollection<PeriodicityData>();
            ToProducts = new ObservableCollection<PeriodicityData>();
            // The dates start at today, as an empty date does, so the date search always has both.
            FromProductDate = ToProductDate = DateTime.Today;
            SetProducts();
        }
        #endregion

        #region Method

        public void FillToProducts()
        {
            ToProducts.Clear();

            // The placeholder id "0" skips the lookup and leaves only the placeholder; this is the
            // path taken when the handler selects FromProducts[0].
            if (SelectedFromProduct.ProductId != "0")
            {
                string AllProd = listProducts.FirstOrDefault(l => l.Split('|')[0] == SelectedFromProduct.ProductId);
                // Everything after the first '^' is the target list: for
                // "1|A|5.00^2|B|3.00~3|C|1.00", SubProd is "2|B|3.00~3|C|1.00", which splits into
                // two targets. An entry ending in '^' gives an empty SubProd and no targets.
                string SubProd = AllProd.Substring(AllProd.IndexOf('^') + 1);
                if (!string.IsNullOrEmpty(SubProd))
                {
                    List<string> listLocalToProducts = SubProd.Split('~').ToList();
                    List<PeriodicityData> ProductInList = listLocalToProducts.Select(t => t.Split('|')).Select(a => new PeriodicityData(a[0], a[1], a[2])).ToList();
                    ToProducts.AddRange(ProductInList);
                }
            }
            // The placeholder is inserted at index 0 after the real targets are added, so the
            // default selection below is the placeholder.
            ToProducts.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            RaisePropertyChanged("ToProducts");
            SelectedToProduct = ToProducts[0];
        }

        private void SetProducts()
        {
            // The request is built and encrypted, and the completion handler is attached before
            // the asynchronous call is started.
            string encryptedRequest = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
            PGWCF.PGWCFClient wcfClient = new PGWCF.PGWCFClient();
            wcfClient.GetAllocationProductsCompleted += new EventHandler<PGWCF.GetAllocationProductsCompletedEventArgs>(wcfClient_GetAllocationProductsCompleted);
            wcfClient.GetAllocationProductsAsync(encryptedRequest);

            // Balances and amount are reset at once, while the product lists are filled later,
            // when the reply arrives.
            FromBalance = ToBalance =string.Empty ;
            AllocAmount = 0;
        }

        void wcfClient_GetAllocationProductsCompleted(object sender, PGWCF.GetAllocationProductsCompletedEventArgs e)
        {
            // All three lists are cleared first, so an error, a false status or an empty reply
            // leaves only the placeholder inserted below.
            AllProducts.Clear();
            FromProducts.Clear();
            listProducts.Clear();
            if (e.Error == null && e.Result.ResponseStatus && !string.IsNullOrEmpty(e.Result.ResponseString))
            {
                string sRespMessage = e.Result.ResponseString;
                // The text from the last '$' onward is dropped before splitting, so a reply ending
                // in '$' gives no empty trailing entry: "1|A|5.00^$2|B|1.00^$" becomes two
                // entries.
                sRespMessage = sRespMessage.Remove(sRespMessage.LastIndexOf('$'));
                listProducts = sRespMessage.Split('$').ToList();
                // Only the part before '^' of each entry becomes a source product, and AllProducts
                // and FromProducts receive the same items.
                List<PeriodicityData> ProductInList = listProducts.Select(a => a.Substring(0, a.IndexOf('^')).Split('|')).Select(b => new PeriodicityData(b[0], b[1], b[2])).ToList();
                AllProducts.AddRange(ProductInList);
                FromProducts.AddRange(ProductInList);
            }
            FromProducts.Insert(0, new PeriodicityData("0", "Select Product", "0.00"));
            RaisePropertyChanged("FromProducts");
            // Selecting the placeholder runs FillToProducts through the setter, so ToProducts also
            // ends up holding just its placeholder.
            SelectedFromProduct = FromProducts[0];
        }
        #endregion
    }
}
