/*
 * Backs the payout entry form: it loads the product list and a disclaimer from the PG service,
 * validates the chosen product and price, submits the payout and resets the form. The constructor
 * starts both loads at once on one client. Each completion handler sets its own flag and calls
 * InvokeLoadCompleteEvent, so evtProductsLoaded fires once both replies have returned, in either
 * order and whether or not they succeeded. Submit does not validate on its own, so callers run
 * CheckPrimaryValidations and check HasErrors first. SelectedExchange holds the key of the chosen
 * product, with "0" meaning no product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.ObjectModel;
using IxtaVel.Common;
using System.ServiceModel;
using IxtaVel.PG.PGWCF;
using GalaSoft.MvvmLight;
using PG;

namespace IxtaVel.PG
{
    public class PayoutViewModel : BaseViewModel
    {
        public delegate void PayoutSubmitCompleted();
        public event PayoutSubmitCompleted evtPayoutSubmitCompleted;

        public delegate void ProductsLoaded();
        public event ProductsLoaded evtProductsLoaded;

        #region Global Declaration

        string strDisclaimerHTML;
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

        bool blnIsNoDataLabelVisible;        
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

        bool blnIsReportVisible;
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

        string strSelectedExchange;
        public string SelectedExchange
        {
            get
            {
                return strSelectedExchange;
            }

            set
            {
                strSelectedExchange = value;
                RaisePropertyChanged("SelectedExchange");
            }
        }

        double dblPrice;
        public double Price
        {
            get
            {
                return dblPrice;
            }

            set
            {
                dblPrice = value;
                RaisePropertyChanged("Price");
            }
        }

        string strNarration;
        public string Narration
        {
            get
            {
                return strNarration;
            }

            set
            {
                strNarration = value;
                RaisePropertyChanged("Narration");
            }
        }

        ObservableCollection<SLDictionary> products;
        /// <summary>
        /// The setter raises no change notification, so code that replaces or fills the collection
        /// calls RaisePropertyChanged("Products") itself.
        /// </summary>
        public ObservableCollection<SLDictionary> Products
        {
            get { return products; }
            set { products = value; }
        }
        #endregion

        #region Other Methods
        bool isInputDataLoaded = false, isDisclaimerLoaded = false;
        /// <summary>
        /// Both flags must be true: the first handler to finish finds the other flag still false
        /// and does nothing, and the second raises evtProductsLoaded.
        /// </summary>
        void InvokeLoadCompleteEvent()
        {
            if (isInputDataLoaded == true && isDisclaimerLoaded == true)
                if (evtProductsLoaded != null)
                    evtProductsLoaded();
        }

        /// <summary>
        /// Initialize the values for all the controls in the User Control.
        /// </summary>
        public PayoutViewModel()
        {
            try
            {
                Products = new ObservableCollection<SLDictionary>();
                // Placeholder shown until the service replies. Its key "0" is what
                // CheckPrimaryValidations rejects as no product chosen.
                Products.Insert(0, new SLDictionary("0", "Select Product"));
                RaisePropertyChanged("Products");
                SelectedExchange = Products[0].Key;

                PGWCFClient wcfClient = new PGWCFClient();
                string request = CommonMethods.Encrypt(PGMethods.CreateProductsRequest());
                wcfClient.GetProductsCompleted += new EventHandler<GetProductsCompletedEventArgs>(wcfClient_GetProductsCompleted);
                // The request is encrypted and sent with the OCToken that MainPage read from the
                // host's init parameters.
                wcfClient.GetProductsAsync(request, User.OCToken);

                wcfClient.GetPGDiscalimerCompleted += new EventHandler<GetPGDiscalimerCompletedEventArgs>(wcfClient_GetPGDiscalimerCompleted);
                // Second call on the same client; the two replies can arrive in any order.
                wcfClient.GetPGDiscalimerAsync("PG-CA");
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutViewModel.cs", "PayoutViewModel", ex);
            }
        }
        
        /// <summary>
        /// Submits the payout request for the selected product.
        /// </summary>
        public void Submit()
        {
            try
            {
                PGWCFClient wcfClient = new PGWCFClient();
                string request = CommonMethods.Encrypt(PGMethods.CreatePayoutSubmitRequest());
                wcfClient.SubmitPayoutRequestCompleted += new EventHandler<SubmitPayoutRequestCompletedEventArgs>(wcfClient_SubmitPayoutRequestCompleted);
                // Price is sent as text through double.ToString, so its format follows the current
                // culture.
                wcfClient.SubmitPayoutRequestAsync(request, User.OCToken, SelectedExchange, Narration, Price.ToString());
                
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutViewModel.cs", "Submit", ex);
            }
        }

        /// <summary>
        /// Clear all the values that a user entered in a control.
        /// </summary>
        public void Clear()
        {
            Narration = string.Empty;
            Price = 0.0;
            // "0" matches the placeholder key, so this resets the selection to no product while
            // the list holds the placeholder. After a successful product load the list has no such
            // entry.
            SelectedExchange = "0";
        }

        /// <summary>
        /// Validate the different Primary Controls inthe User Control 
        /// </summary>
        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();
                // int.Parse throws on a key that is null or not an integer; the catch logs it and
                // adds the same error.
                if (int.Parse(SelectedExchange) <= 0)
                {
                    AddError("SelectedExchange", ConfigManager.dMsgMaster["NNSL326"]);
                    return;
                }
                // Checks run in order and stop at the first failure, so at most one error is
                // recorded. Together they accept prices above 0 and up to 10000000: 0 gets NNSL338
                // and 10000001 gets NNSL339.
                if (Price < 0)
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL337"]);
                    return;
                }
                if (Price == 0)
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL338"]);
                    return;
                }
                if (Price > 10000000)
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL339"]);
                    return;
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutViewModel.cs", "CheckPrimaryValidations", ex);
                AddError("SelectedExchange", ConfigManager.dMsgMaster["NNSL326"]);
            }
        }

        /// <summary>
        /// Clear all the Error messages for a control.
        /// </summary>
        public void ClearErrors()
        {
            RemoveAllErrors();
        }
        #endregion

        #region  Events
        
        /// <summary>
        /// Occurs when the Products collection has loaded.
        /// </summary>
        /// <param name="sender">The service client that loaded the products.</param>
        /// <param name="e">Event of type PG.PGWCF.GetProductsCompletedEventArgs , which is used to bind Products details ,passed while sending request for Products</param>
        void wcfClient_GetProductsCompleted(object sender, GetProductsCompletedEventArgs e)
        {
            // The list is emptied first. On a failed reply it is refilled with the placeholder;
            // when parsing throws, it is left empty.
            Products.Clear();
            try
            {
                if (e.Error == null && e.Result.ResponseStatus && !string.IsNullOrEmpty(e.Result.ResponseString))
                {
                    string strRecords = e.Result.ResponseString;
                    // The response is key|text records joined by '$' with a trailing '$'. For
                    // example, "1|A$2|B$" loses its last '$' and yields the pairs (1, A) and (2,
                    // B). A response with no '$' makes LastIndexOf return -1 and Remove throw, and
                    // a record without '|' throws on data[1]; the catch logs both.
                    strRecords = strRecords.Remove(strRecords.LastIndexOf('$'));
                    var products = from result in strRecords.Split('$').ToList()
                                   select result.Split('|');

                    var productItems = from data in products
                                       select new SLDictionary(data[0], data[1]);
                    // ToList forces both queries to run here, inside the try, so parsing errors
                    // are caught below. The placeholder is not added back on success, so the first
                    // real product becomes the selection.
                    Products.AddRange(productItems.ToList());
                }
                else
                    Products.Insert(0, new SLDictionary("0", "Select Product"));
                RaisePropertyChanged("Products");
                SelectedExchange = Products[0].Key;
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutViewModel.cs", "wcfClient_GetProductsCompleted", ex);
            }
            finally
            {
                // Set in finally so the combined load event still fires when the product reply
                // fails or cannot be parsed.
                isInputDataLoaded = true;
                InvokeLoadCompleteEvent();
            }
        }

        void wcfClient_GetPGDiscalimerCompleted(object sender, GetPGDiscalimerCompletedEventArgs e)
        {
            // On error the disclaimer keeps its earlier value, but the flag is still set so
            // loading can complete.
            if (e.Error == null)
                DisclaimerHTML = e.Result.ResponseString;
            isDisclaimerLoaded = true;
            InvokeLoadCompleteEvent();
        }

        /// <summary>
        /// Occurs when the Payout request is completed.
        /// </summary>
        /// <param name="sender">The service client that submitted the payout request.</param>
        /// <param name="e">Event of type PG.PGWCF.SubmitPayoutRequestCompletedEventArgs, which holds the result of the payout request</param>
        private void wcfClient_SubmitPayoutRequestCompleted(object sender, SubmitPayoutRequestCompletedEventArgs e)
        {
            try
            {
                // e.Result throws when the call failed. That skips Clear, so the entered values
                // stay, and the catch logs the error; the finally raises evtPayoutSubmitCompleted
                // in every case.
                string strMessage = e.Result.ResponseString;
                Clear();
                FTSLMessageBox.Show(strMessage);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("PayoutViewModel.cs", "wcfClient_SubmitPayoutRequestCompleted", ex);
            }
            finally
            {
                if (evtPayoutSubmitCompleted != null)
                    evtPayoutSubmitCompleted();
            }
        }
        #endregion
    }
}
