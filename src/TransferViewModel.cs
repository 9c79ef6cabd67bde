/*
 * Drives a fund-transfer form. It loads product, bank and account records from a WCF service,
 * fills cascading pick lists from them, checks the entered amount and hold date, and opens the
 * bank's payment page. The constructor sends three or four asynchronous loads. Each completion
 * handler sets its own flag and calls InvokeLoadCompleteEvent, which raises evtInputDataLoaded
 * once every sent load is back. Choosing a product refills the banks, choosing a bank refills the
 * mapped banks, and choosing a mapped bank sets the hold, release, date and account options, all
 * through property setters. Opening the page, or a refused hold validation, ends by resetting the
 * form and raising evtTransferSubmitCompleted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Text;

using IxtaVel.Common;
using IxtaVel.PG.PGWCF;
using System.Windows.Browser;
using C1.Silverlight;

namespace IxtaVel.PG
{
    /// <summary>
    /// Holds the form state as bindable properties. The selection setters also refill the lists
    /// that depend on them, so setting one in code cascades just like a user pick.
    /// </summary>
    public class TransferViewModel : BaseViewModel
    {
        #region Private variables
        private string strDisclaimerHTML;
        private string strDownloadLinkHtml;
        private bool blIsBankLogoListVisible;
        private bool blIsBankNameListVisible;
        private bool blIsBankLabelVisible;
        private bool blnIsNoDataLabelVisible;

        private bool blnIsReportVisible;

        private string strSelectedExchange;
        private string strSelectedBank;
        private string strSelectedMappedBank;
        private string strSelectedBankAccount;


        private double dblPrice;
        private bool bIsRelease = false;

        private DateTime? dtSelectedDate;

        /// <summary>
        /// Allowed-bank data set from the last GetAllowedBankDetails reply that carried one;
        /// FillBankList reads its table "2".
        /// </summary>
        private SLDataSet ds;

        private string strPGDefaultBank;
        private string strPGDefaultAcctNo;
        private string hdProduct;

        /// <summary>
        /// Each flag is set by its own completion handler, also after an error reply, and
        /// InvokeLoadCompleteEvent checks them together.
        /// </summary>
        private bool isInputLoaded;
        private bool isEncryptedFileLoaded;
        private bool isDisclaimerLoaded;
        private bool isAllowedBankDetailsLoaded;
        #endregion

        #region Public Properties

        public string PGDefaultBank { get; set; }
        public string PGDefaultAcctNo { get; set; }
        /// <summary>
        /// Product entries from the service, each "id|name$records", where the records after '$'
        /// are separated by '#'; FillBankCollection picks one entry by its id.
        /// </summary>
        public List<string> PGProductBankDetailsList { get; set; }
        /// <summary>
        /// Bank records of the selected product, '|'-separated with at least 18 fields: field 1 is
        /// the DicBanks key, field 4 its text, field 2 identifies the mapped bank, and fields 10 to
        /// 17 carry the options that the selection methods read.
        /// </summary>
        private List<string> BankDetailsList { get; set; }
        /// <summary>
        /// Account entries, '|'-separated: field 0 is matched against the master bank id, field 1
        /// is sent as BankAcctNo and field 2 as S2SAccNoCustid.
        /// </summary>
        private List<string> BankAccountDetailsList { get; set; }

        /// <summary>
        /// The product, bank and account lists each begin with a "0" placeholder entry meaning
        /// nothing is selected; DicMappedBanks has none.
        /// </summary>
        public ObservableCollection<SLDictionary> DicProducts { get; set; }
        public ObservableCollection<SLDictionary> DicBanks { get; set; }
        public ObservableCollection<SLDictionary> DicMappedBanks { get; set; }
        public ObservableCollection<SLDictionary> DicBankAcctNos { get; set; }

        private string strDateRangeLabel;
        public string DateRangeLabel
        {
            get { return strDateRangeLabel; }
            set
            {
                strDateRangeLabel = value;
                RaisePropertyChanged("DateRangeLabel");
            }
        }

        /// <summary>
        /// Hold is the starting mode, and ClearFields sets it back to true.
        /// </summary>
        private bool bIsHold = true;
        private bool bIsMappedBankVisible = false;
        private bool bIsBankAcctVisisble = false;
        private bool bIsAmountVisible = true;
        private bool bIsHoldExpiryDateVisible = false;

        private bool bIsModeVisible = false;
        private bool bIsHoldVisible = false;
        private bool bIsReleaseVisible = false;

        /// <summary>
        /// Text of bank-record field 11. CheckPrimaryValidations uses it as a ceiling on the amount
        /// in release mode and as a floor otherwise.
        /// </summary>
        private string sMinAmount = string.Empty;
        /// <summary>
        /// Bank-record field 14, the number of days after today that a hold may expire.
        /// </summary>
        private string strHoldExpiryRange = string.Empty;
        /// <summary>
        /// Bank-record field 10. "1" means an account must be picked from DicBankAcctNos.
        /// </summary>
        private string strBlockThirdParty = string.Empty;
        private string strSupportedBankNames = string.Empty;

        public bool IsModeVisible
        {
            get { return bIsModeVisible; }
            set
            {
                bIsModeVisible = value;
                RaisePropertyChanged("IsModeVisible");
            }
        }


        public bool IsHoldVisible
        {
            get { return bIsHoldVisible; }
            set
            {
                bIsHoldVisible = value;
                RaisePropertyChanged("IsHoldVisible");
            }
        }

        public bool IsReleaseVisible
        {
            get { return bIsReleaseVisible; }
            set
            {
                bIsReleaseVisible = value;
                RaisePropertyChanged("IsReleaseVisible");
            }
        }



        public bool IsMappedBankVisible
        {
            get { return bIsMappedBankVisible; }
            set
            {
                bIsMappedBankVisible = value;
                RaisePropertyChanged("IsMappedBankVisible");
            }
        }

        public bool IsBankAcctVisisble
        {
            get { return bIsBankAcctVisisble; }
            set
            {
                bIsBankAcctVisisble = value;
                RaisePropertyChanged("IsBankAcctVisisble");
            }
        }


        public bool IsHoldExpiryDateVisible
        {
            get { return bIsHoldExpiryDateVisible; }
            set
            {
                bIsHoldExpiryDateVisible = value;
                RaisePropertyChanged("IsHoldExpiryDateVisible");
            }
        }

        public bool IsAmountVisible
        {
            get { return bIsAmountVisible; }
            set
            {
                bIsAmountVisible = value;
                RaisePropertyChanged("IsAmountVisible");
            }
        }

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

        public string DownloadLinkHtml
        {
            get
            {
                return strDownloadLinkHtml;
            }
            set
            {
                strDownloadLinkHtml = value;
                RaisePropertyChanged("DownloadLinkHtml");
            }
        }


        public bool IsBankLogoListVisible
        {
            get { return blIsBankLogoListVisible; }
            set
            {
                blIsBankLogoListVisible = value;
                RaisePropertyChanged("IsBankLogoListVisible");
            }
        }
        public bool IsBankNameListVisible
        {
            get { return blIsBankNameListVisible; }
            set
            {
                blIsBankNameListVisible = value;
                RaisePropertyChanged("IsBankNameListVisible");
            }
        }
        public bool IsBankLabelVisible
        {
            get { return blIsBankLabelVisible; }
            set
            {
                blIsBankLabelVisible = value;
                RaisePropertyChanged("IsBankLabelVisible");
            }
        }

        public bool IsNoDataLabelVisible
        {
            get { return blnIsNoDataLabelVisible; }
            set
            {
                blnIsNoDataLabelVisible = value;
                RaisePropertyChanged("IsNoDataLabelVisible");
            }
        }

        public bool IsReportVisible
        {
            get { return blnIsReportVisible; }
            set
            {
                blnIsReportVisible = value;
                RaisePropertyChanged("IsReportVisible");
            }
        }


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

                // Product "0" is the placeholder. The bank list is cut back to its own
                // placeholder, and setting SelectedBank to "0" clears the remaining fields through
                // its setter.
                if (strSelectedExchange == "0")
                {
                    DicBanks.Clear();
                    DicBanks.Insert(0, new SLDictionary("0", "Select Bank"));
                    RaisePropertyChanged("DicBanks");
                    SelectedBank = "0";
                }
                else
                {
                    // A real product first clears the lower fields. FillBankCollection then
                    // rebuilds the bank list and resets SelectedBank to "0".
                    ClearFields("P");
                    switch (strSelectedExchange)
                    {
                        case "8":
                            hdProduct = "MutualFund";
                            break;
                        case "7":
                            hdProduct = "IPO";
                            break;
                        default:
                            hdProduct = User.UserProduct;
                            break;
                    }
                    FillBankCollection(strSelectedExchange);
                }

            }
        }

        public string SelectedBank
        {
            get
            {
                return strSelectedBank;
            }
            set
            {
                strSelectedBank = value;
                RaisePropertyChanged("SelectedBank");
                // A real bank id cascades to the mapped banks, while null or "0" clears everything
                // below the bank.
                if (strSelectedBank != null && strSelectedBank != "0")
                    FillMappedBankCollection(strSelectedBank);
                else
                {
                    ClearFields("P");
                }

            }
        }

        public string SelectedMappedBank
        {
            get
            {
                return strSelectedMappedBank;
            }
            set
            {
                strSelectedMappedBank = value;
                RaisePropertyChanged("SelectedMappedBank");
                // Runs on every assignment, including the one FillMappedBankCollection makes for
                // its first entry.
                OnSelectedMappedBankChanged(strSelectedMappedBank);
            }
        }

        public string SelectedBankAccount
        {
            get
            {
                return strSelectedBankAccount;
            }
            set
            {
                strSelectedBankAccount = value;
                RaisePropertyChanged("SelectedBankAccount");
            }
        }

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

        public bool IsHold
        {
            get { return bIsHold; }
            set
            {
                bIsHold = value;
                RaisePropertyChanged("IsHold");
            }
        }

        public bool IsRelease
        {
            get { return bIsRelease; }
            set
            {
                bIsRelease = value;
                RaisePropertyChanged("IsRelease");
            }
        }

        public DateTime? SelectedDate
        {
            get
            {
                return dtSelectedDate;
            }
            set
            {
                // Only the date part is kept, so the range checks in CheckPrimaryValidations
                // compare whole days against DateTime.Now.Date.
                dtSelectedDate = value.HasValue ? value.Value.Date : value;
                RaisePropertyChanged("SelectedDate");
            }
        }


        private string strDisclaimer;
        /// <summary>
        /// Assigning this private property rewraps the text into DisclaimerHTML through
        /// SetDisclaimerHTML.
        /// </summary>
        private string Disclaimer
        {
            get
            {
                return strDisclaimer;
            }
            set
            {
                strDisclaimer = value;
                SetDisclaimerHTML();
            }
        }

        private string strDownloadLink;
        /// <summary>
        /// Assigning this private property rewraps the text into DownloadLinkHtml through
        /// SetDownloadLinkHTML.
        /// </summary>
        private string DownloadLink
        {
            get
            {
                return strDownloadLink;
            }
            set
            {
                strDownloadLink = value;
                SetDownloadLinkHTML();
            }
        }

        public string SupportedBankNames
        {
            get { return strSupportedBankNames; }
            set
            {
                strSupportedBankNames = value;
                RaisePropertyChanged("SupportedBankNames");
            }
        }

        public Dictionary<string, string> SupportedBanksLogoCollection { get; set; }
        public Dictionary<string, string> SupportedBankNameCollection { get; set; }


        #endregion


        #region Events

        public delegate void InputDataLoaded();

        /// <summary>
        /// Raised by InvokeLoadCompleteEvent when the startup loads have come back.
        /// </summary>
        public event InputDataLoaded evtInputDataLoaded;


        public delegate void TransferSubmitCompleted();

        /// <summary>
        /// Raised when a submission ends: after the bank page opened, after it failed to open, or
        /// after the hold validation was refused.
        /// </summary>
        public event TransferSubmitCompleted evtTransferSubmitCompleted;

        #endregion

        /// <summary>
        /// The calls run asynchronously on one client, and their replies may arrive in any order
        /// through the handlers, so nothing here depends on their results.
        /// </summary>
        public TransferViewModel()
        {
            PGWCFClient wcfClient = new PGWCFClient();

            BankDetailsList = new List<string>();
            BankAccountDetailsList = new List<string>();

            DicProducts = new ObservableCollection<SLDictionary>();
            DicBanks = new ObservableCollection<SLDictionary>();
            DicMappedBanks = new ObservableCollection<SLDictionary>();
            DicBankAcctNos = new ObservableCollection<SLDictionary>();
            hdProduct = User.UserProduct;

            //  Service for Input Parameters for TransferValidation Page -- GetPGProductBankDetails
            wcfClient.GetPGProductBankDetailsCompleted += wcfClient_GetPGProductBankDetailsCompleted;
            wcfClient.GetPGProductBankDetailsAsync(User.UserId, User.GroupId);

            //  Service for Encrypted File
            wcfClient.ReadEncryptedFileCompleted += wcfClient_ReadEncryptedFileCompleted;
            wcfClient.ReadEncryptedFileAsync("~/Files/DownloadLinkPage.htm");

            //  Service for Disclaimer contents
            wcfClient.GetPGDiscalimerCompleted += wcfClient_GetPGDiscalimerCompleted;
            wcfClient.GetPGDiscalimerAsync("PG-BA");

            //  Get allowed Bank Details
            if (ConfigManager.PG_Display_Supported_Banks_List == "ON")
            {
                wcfClient.GetAllowedBankDetailsCompleted += wcfClient_GetAllowedBankDetailsCompleted;
                wcfClient.GetAllowedBankDetailsAsync();
                // The label shows as soon as the request is sent. The list itself becomes visible
                // only when FillBankList runs.
                IsBankLabelVisible = true;
            }
        }

        #region Public Methods


        /// <summary>
        /// It will fill the Bank Collection based on ProductId passed.
        /// </summary>
        /// <param name="productId"></param>
        public void FillBankCollection(string productId)
        {

            // The id must match a loaded product entry. Otherwise FirstOrDefault gives null and
            // the Split below throws.
            string strBankDetails = PGProductBankDetailsList.FirstOrDefault(p => p.Split('|')[0] == productId);

            // Takes the text between the first and second '$' and splits it on '#' into bank
            // records. Example: "5|Name$r1#r2" gives the records "r1" and "r2".
            BankDetailsList = strBankDetails.Split('$')[1].Split('#').ToList();
            DicBanks.Clear();
            // Each record becomes master id (field 1) mapped to bank name (field 4), so several
            // records of one master bank give one entry.
            var dicBank = from b in BankDetailsList
                          let x = b.Split('|')
                          select new SLDictionary(x[1], x[4]);

            foreach (var bank in dicBank.Distinct())
            {
                // The Any check drops duplicates by key and value, whatever equality Distinct
                // applies to SLDictionary.
                if (!DicBanks.Any(x => x.Key == bank.Key && x.Value == bank.Value))
                    DicBanks.Add(bank);
            }

            DicBanks.Insert(0, new SLDictionary("0", "Select Bank"));

            RaisePropertyChanged("DicBanks");

            // Resetting to the placeholder runs ClearFields("P") through the SelectedBank setter.
            SelectedBank = "0";
        }

        /// <summary>
        /// It gets Mapped Bank Name corresponding to Master Bank Id passed.
        /// </summary>
        /// <param name="strBankId"></param>
        public void FillMappedBankCollection(string strBankId)
        {
            // Every record of this master bank, one per mapped bank. When the id came from
            // DicBanks, at least one record matches.
            var selectedBankDetails = from b in BankDetailsList where b.Split('|')[1] == strBankId select b;

            // Amount visibility comes from field 17 of the first record only, and it is not
            // changed again when another mapped bank is picked.
            IsAmountVisible = selectedBankDetails.FirstOrDefault().Split('|')[17] == "1";

            DicMappedBanks.Clear();
            // The key joins seven fields with "#^#" in this order: 1, 2, 3, 0, 10, 6, 16.
            // SplitArrayValues index n reads the nth of them, so index 1 is field 2 and index 4 is
            // field 10. The text is field 5.
            var dicMappedBank = from x in selectedBankDetails
                                let v = x.Split('|')
                                select new SLDictionary(v[1] + "#^#" + v[2] + "#^#" + v[3] + "#^#" + v[0] + "#^#" + v[10] + "#^#" + v[6] + "#^#" + v[16], v[5]);


            DicMappedBanks.AddRange(dicMappedBank);

            RaisePropertyChanged("DicMappedBanks");

            // Selecting the first mapped bank triggers OnSelectedMappedBankChanged, which sets the
            // mode, date and account options.
            SelectedMappedBank = DicMappedBanks.FirstOrDefault().Key;


            // The mapped-bank picker shows only when there is a choice. With one record, that
            // record is selected without it.
            IsMappedBankVisible = DicMappedBanks.Count > 1;
        }

        public void FillBankAcct(string strBankId)
        {
            // Only accounts of this master bank with a non-empty field 2 are offered, because that
            // value is later required as the customer id.
            var BankAcctNoDetails = from b in BankAccountDetailsList where b.Split('|')[0] == strBankId && !string.IsNullOrEmpty(b.Split('|')[2]) select b;

            if (BankAcctNoDetails.Any())
            {
                DicBankAcctNos.Clear();

                // The key is "field1#^#field2", so SplitArrayValues with index 0 and 1 gives the
                // two values sent in the page URL. The text shows field 1.
                var dicBankAcctNos = from x in BankAcctNoDetails
                                     let v = x.Split('|')
                                     select new SLDictionary(v[1] + "#^#" + v[2], v[1]);
                DicBankAcctNos.AddRange(dicBankAcctNos);
            }
            else
            {
                DicBankAcctNos.Clear();
                // With no usable account, the list keeps only the placeholder and the user is
                // told. CheckPrimaryValidations then blocks the submission with NNSL332.
                FTSLMessageBox.Show(ConfigManager.dMsgMaster["NNSL335"], "Transfer Fund");
            }

            DicBankAcctNos.Insert(0, new SLDictionary("0", "Select Bank Account"));

            RaisePropertyChanged("DicBankAcctNos");

            // The first real account is preselected. With none, the placeholder "0" stays
            // selected.
            SelectedBankAccount = DicBankAcctNos.Count > 1 ? DicBankAcctNos[1].Key : "0";
        }

        /// <summary>
        /// Submit does not call CheckPrimaryValidations. It reads the current selections as they
        /// are.
        /// </summary>
        public void Submit()
        {
            string sBankCode = SplitArrayValues(SelectedMappedBank, 1);

            // Index 1 of the mapped-bank key is bank-record field 2. Only these two values go
            // through the service's hold/release validation before the page opens; the reply
            // handler then opens the page or reports the refusal.
            if (sBankCode == "INDIAN" || sBankCode == "INGHOLD")
            {
                // Each submission uses a new client, so the completed handler is attached once to
                // that client.
                PGWCFClient wcfClient = new PGWCFClient();

                string strValidateHoldReleaseRequest = CommonMethods.Encrypt(PGMethods.CreateValidateHoldReleaseRequest());

                //Validate Hold/Release request to be done only for these banks
                wcfClient.ValidateHoldReleaseTranCompleted += wcfClient_ValidateHoldReleaseTranCompleted;
                wcfClient.ValidateHoldReleaseTranAsync(strValidateHoldReleaseRequest, SelectedBank, SelectedExchange, Price, IsHold, IsRelease);
            }
            else
            {
                this.InvokeBankPageInBrowser();
            }
        }

        /// <summary>
        /// Opens the bank page with the current selections as query parameters, and appends
        /// strHoldQuery unchanged when it is given. The finally block resets the form only after
        /// the URL has been built, so the selections are read before they are cleared.
        /// </summary>
        private void InvokeBankPageInBrowser(string strHoldQuery = "")
        {
            try
            {
                string strSelectedBankId = SplitArrayValues(SelectedMappedBank, 1);

                string strMappedBankId = SplitArrayValues(SelectedMappedBank, 2);

                string strAgencyId = SplitArrayValues(SelectedMappedBank, 3);

                // Also refreshes the stored field-10 value that CheckPrimaryValidations reads.
                strBlockThirdParty = SplitArrayValues(SelectedMappedBank, 4);

                string strBankGroupId = SplitArrayValues(SelectedMappedBank, 5);


                string strBankBrokerCode = SplitArrayValues(SelectedMappedBank, 6);

                string strurl = Application.Current.Host.Source.AbsoluteUri;
                // Keeps the part of the hosting URL before "/ClientBin", which is the application
                // root.
                strurl = strurl.Substring(0, strurl.IndexOf(@"/ClientBin"));


                string strBankPageProduct = Application.Current.IsRunningOutOfBrowser ? "IXTAVELEXE" : "IXTAVEL";

                strurl = strurl + "/IxtaVelAllied.aspx?MenuId=14";

                // Values are joined without URL encoding. The account values come from
                // SplitArrayValues on SelectedBankAccount, which gives "0" and an empty string for
                // the placeholder.
                strurl += "&UserID=" + User.UserId + "&GroupId=" + User.GroupId + "&OCToken=" + User.OCToken + "&ManagerId=" + User.ManagerIP + "&UserCode=" + User.UserCode + "&GroupCode=" +
                    User.GroupCode + "&Product=" + strBankPageProduct + "&BankID=" + strSelectedBankId + "&AgencyID=" + strAgencyId + "&ProductId=" + SelectedExchange +
                    "&ProductName=" + DicProducts.FirstOrDefault(p => p.Key == SelectedExchange).Value + "&Amount=" + Price + "&BankGroupId=" + strBankGroupId + "&BankAcctNo=" +
                    SplitArrayValues(SelectedBankAccount, 0) + "&BlockThirdParty=" + strBlockThirdParty + "&BankBrokerCode=" + strBankBrokerCode + "&S2SAccNoCustid=" + SplitArrayValues(SelectedBankAccount, 1) +
                    "&MappedBankId=" + strMappedBankId + "&IsHold=" + IsHold + "&IsRelease=" + IsRelease;

                // The product and bank texts are looked up from the lists by the selected keys.
                strurl += "&BankName=" + DicBanks.FirstOrDefault(p => p.Key == SelectedBank).Value + "&SelectedBank=" + SelectedBank;

                // The date is written in the current culture's default DateTime format.
                if (IsHoldExpiryDateVisible)
                    strurl += "&ExpiryDate=" + SelectedDate.Value.Date;

                if (!string.IsNullOrEmpty(strHoldQuery))
                    strurl += strHoldQuery;

                // Only spaces are escaped, and every other reserved character in the values stays
                // as it is.
                strurl = strurl.Replace(" ", "%20");

                // Out of browser, the URL opens in a modal window 200 units smaller than the root
                // grid in each dimension, centred on it. In the browser, the page's
                // InvokeAlliedMenus script function receives the URL.
                if (Application.Current.IsRunningOutOfBrowser)
                {
                    LanteTorAllied objLanteTorAllied = new LanteTorAllied(strurl);

                    Grid objRootGrid = Application.Current.RootVisual as Grid;

                    objLanteTorAllied.Height = objRootGrid.ActualHeight - 200;
                    objLanteTorAllied.Width = objRootGrid.ActualWidth - 200;
                    objLanteTorAllied.Position(Anchor.Center, objRootGrid, Anchor.Center);

                    objLanteTorAllied.ShowModal();
                }
                else
                    HtmlPage.Window.Invoke("InvokeAlliedMenus", strurl);

            }
            catch (Exception ex)
            {
                // Any failure while building or opening the page shows its message, and the
                // finally block still resets the form and raises the completed event.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                ClearFields("F");
                if (evtTransferSubmitCompleted != null)
                    evtTransferSubmitCompleted();
            }
        }

        /// <summary>
        /// Runs when the hold/release validation returns. A successful reply opens the bank page,
        /// and the reply text is passed on only when it carries an "&amp;IsValidHold" parameter.
        /// </summary>
        private void wcfClient_ValidateHoldReleaseTranCompleted(object sender, ValidateHoldReleaseTranCompletedEventArgs e)
        {
            string strHoldQuery = string.Empty;

            if (e.Error == null && e.Result.ResponseStatus)
            {
                if (!string.IsNullOrEmpty(e.Result.ResponseString))
                    if (e.Result.ResponseString.Contains("&IsValidHold"))
                        strHoldQuery = e.Result.ResponseString;

                InvokeBankPageInBrowser(strHoldQuery);
            }
            else
            {
                // On a refusal or a failed call, the service error or the reply text is shown. The
                // form is then reset and the completed event raised, just as
                // InvokeBankPageInBrowser does on its own paths.
                if (e.Error != null)
                    MessageBox.Show(e.Error.Message);
                else if (!string.IsNullOrEmpty(e.Result.ResponseString))
                    MessageBox.Show(e.Result.ResponseString);

                ClearFields("F");
                if (evtTransferSubmitCompleted != null)
                    evtTransferSubmitCompleted();
            }
        }

        /// <summary>
        /// Flag "F" resets the whole form, while any other flag keeps the product and bank and
        /// clears only what depends on them. Setting SelectedExchange and SelectedBank here
        /// re-enters ClearFields("P") through their setters, so the lower reset runs more than
        /// once, each time setting the same values.
        /// </summary>
        public void ClearFields(string strFlag)
        {
            if (strFlag == "F")
            {
                SelectedExchange = "0";
                DicBanks.Clear();
                DicBanks.Insert(0, new SLDictionary("0", "Select Bank"));
                RaisePropertyChanged("DicBanks");
                SelectedBank = "0";
            }

            IsMappedBankVisible = false;
            DicMappedBanks.Clear();
            RaisePropertyChanged("DicMappedBanks");

            IsBankAcctVisisble = false;
            DicBankAcctNos.Clear();
            // The account list keeps its placeholder, so the bound picker still has "0" to select.
            DicBankAcctNos.Insert(0, new SLDictionary("0", "Select Bank Account"));
            RaisePropertyChanged("DicBankAcctNos");
            SelectedBankAccount = "0";

            // Mode, amount and visibility go back to their starting values. IsRelease,
            // SelectedDate and the stored bank-record values are not changed here.
            IsHold = true;
            IsModeVisible = false;
            Price = 0;
            IsAmountVisible = true;
        }
        #endregion

        #region Private Methods

        private void InvokeLoadCompleteEvent()
        {
            // The load-complete event is raised once every load that was sent is flagged. The
            // allowed-bank-details request is sent only when the supported-banks list setting is
            // "ON", so with any other setting its flag is not waited for.
            if (isInputLoaded && isEncryptedFileLoaded && isDisclaimerLoaded && (isAllowedBankDetailsLoaded || ConfigManager.PG_Display_Supported_Banks_List != "ON") && evtInputDataLoaded != null)
                evtInputDataLoaded();
        }

        /// <summary>
        /// Returns field n of a "#^#"-joined key. Example: "A#^#B#^#C" with index 1 gives "B".
        /// </summary>
        private string SplitArrayValues(string strInputParam, int intIndexToCheck)
        {
            string strValue = string.Empty;
            try
            {
                // The "#^#" separator is collapsed to "^" before splitting. A field value that
                // itself contains "^" therefore shifts every later index. An index past the end
                // gives an empty value, as the customer id of the "0" placeholder account does.
                strInputParam = strInputParam.Replace("#^#", "^");
                string[] strArrInputParams = strInputParam.Split('^');

                strValue = intIndexToCheck < strArrInputParams.Length ? strArrInputParams[intIndexToCheck] : string.Empty;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return strValue;
        }

        /// <summary>
        /// Applies the options of the chosen mapped bank. Index 0 is bank-record field 1, used to
        /// find the accounts; index 1 is field 2, used to find the record; index 4 is field 10.
        /// </summary>
        private void OnSelectedMappedBankChanged(string strMappedBankId)
        {
            string strBankCode = SplitArrayValues(strMappedBankId, 0);
            string strBankId = SplitArrayValues(strMappedBankId, 1);
            strBlockThirdParty = SplitArrayValues(strMappedBankId, 4);

            // Takes the first record of the product whose field 2 matches, so the mapped id must
            // exist in BankDetailsList.
            string[] strArr = BankDetailsList.FirstOrDefault(p => p.Split('|')[2] == strBankId).Split('|');

            // "1" turns an option on: field 13 for the hold expiry date, field 12 for hold and
            // field 15 for release. The mode choice shows if hold or release is on.
            IsHoldExpiryDateVisible = strArr[13] == "1";
            IsHoldVisible = strArr[12] == "1";
            IsReleaseVisible = strArr[15] == "1";

            IsModeVisible = IsHoldVisible || IsReleaseVisible;

            sMinAmount = strArr[11];

            strHoldExpiryRange = strArr[14];


            // The account picker appears only when field 10 is "1". Otherwise it is hidden, but
            // its earlier list and selection stay.
            if (strBlockThirdParty == "1")
            {
                IsBankAcctVisisble = true;
                FillBankAcct(strBankCode);
            }
            else
                IsBankAcctVisisble = false;

            if (IsHoldExpiryDateVisible)
            {
                // The date defaults to today, and the label shows the allowed span. Example: with
                // field 14 "7", the label runs from today in the culture's short date format to
                // today plus seven days as dd-MM-yyyy. Field 14 must parse as a number here.
                SelectedDate = DateTime.Now.Date;

                DateRangeLabel = "(" + DateTime.Now.Date.ToShortDateString() + " to " + DateTime.Now.Date.AddDays(Convert.ToDouble(strHoldExpiryRange)).ToString("dd-MM-yyyy") + ")";
            }
            else
            {
                SelectedDate = null;
                DateRangeLabel = string.Empty;
            }
            // Every change of mapped bank clears the amount.
            Price = 0;
        }

        /// <summary>
        /// Wraps the text in a div with white text colour. Only the private Disclaimer setter calls
        /// it.
        /// </summary>
        private void SetDisclaimerHTML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div style='color: White'>");
            sb.Append(Disclaimer);
            sb.Append("</div>");
            DisclaimerHTML = sb.ToString();
        }

        /// <summary>
        /// Wraps the text in a div with white text colour. Only the private DownloadLink setter
        /// calls it.
        /// </summary>
        private void SetDownloadLinkHTML()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div style='color: White'>");
            sb.Append(DownloadLink);
            sb.Append("</div>");
            DownloadLinkHtml = sb.ToString();
        }

        /// <summary>
        /// Adds at most one error, because the checks run in order and each failing one returns, so
        /// the earliest problem is the one reported. RemoveAllErrors runs first so that errors from
        /// an earlier call do not remain.
        /// </summary>
        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();

                if (SelectedExchange == "0")
                {
                    AddError("SelectedExchange", ConfigManager.dMsgMaster["NNSL326"]);
                    return;
                }

                if (SelectedBank == "0")
                {
                    AddError("SelectedBank", ConfigManager.dMsgMaster["NNSL327"]);
                    return;
                }

                if (SelectedBank == "BOMHOLD")
                {
                    // Index 6 of the key is bank-record field 16, which is sent as BankBrokerCode.
                    if (string.IsNullOrEmpty(SplitArrayValues(SelectedMappedBank, 6)))
                    {
                        AddError("SelectedBank", "Broker Code is mandatory for Bank of Maharashtra transactions");
                        return;
                    }
                }

                // When the amount field is hidden, no amount is required.
                if (IsAmountVisible && Price <= 0)
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL328"]);
                    return;
                }

                // In release mode, field 11 is a ceiling. Example: with "500", an amount of 600
                // fails and 500 passes.
                if (IsRelease && !string.IsNullOrEmpty(sMinAmount) && Price > Convert.ToDouble(sMinAmount))
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL336"]);
                    return;
                }

                // The null check comes before the two range checks, which read SelectedDate.Value.
                if (IsHoldExpiryDateVisible && SelectedDate == null)
                {
                    AddError("SelectedDate", ConfigManager.dMsgMaster["NNSL329"]);
                    return;
                }

                if ((IsHoldExpiryDateVisible) && (SelectedDate.Value.Date < DateTime.Now.Date))
                {
                    AddError("SelectedDate", ConfigManager.dMsgMaster["NNSL330"]);
                    return;
                }


                // The date must lie from today to today plus the field 14 days, both ends
                // included. With "7", the seventh day passes and the eighth fails.
                if ((IsHoldExpiryDateVisible) && SelectedDate.Value.Date > DateTime.Now.Date.AddDays(Convert.ToDouble(strHoldExpiryRange)))
                {
                    AddError("SelectedDate", string.Format(ConfigManager.dMsgMaster["NNSL331"], strHoldExpiryRange));
                    return;
                }

                // This check also guards the customer-id step below. The placeholder key "0" has
                // no "#^#", so Substring would start past its end.
                if (!string.IsNullOrEmpty(strBlockThirdParty) && strBlockThirdParty == "1" && SelectedBankAccount == "0")
                {
                    AddError("SelectedBankAccount", ConfigManager.dMsgMaster["NNSL332"]);
                    return;
                }

                // Outside release mode, when the field 11 value is positive, the amount must be
                // strictly greater than it. With "500", an amount of exactly 500 is rejected. An
                // empty value sets no limit, as in release mode.
                if (!IsRelease && IsAmountVisible && !string.IsNullOrEmpty(sMinAmount) && Convert.ToDouble(sMinAmount) > 0 && Price <= Convert.ToDouble(sMinAmount))
                {
                    AddError("Price", ConfigManager.dMsgMaster["NNSL333"]);
                    return;
                }

                if (!string.IsNullOrEmpty(strBlockThirdParty) && strBlockThirdParty == "1")
                {
                    // Takes the text after the first "#^#". For "A#^#" it is empty, and NNSL334 is
                    // reported.
                    string strS2SCustId = SelectedBankAccount.Substring(SelectedBankAccount.IndexOf("#^#") + 3);
                    if (string.IsNullOrEmpty(strS2SCustId))
                        AddError("SelectedBankAccount", ConfigManager.dMsgMaster["NNSL334"]);
                    // The return sits outside the inner if, so this is the last check either way.
                    return;
                }
            }
            catch (Exception ex)
            {
                // A bank record whose limit or expiry range is not a number fails the check.
                AddError("SelectedBank", ex.Message);
            }
        }

        /// <summary>
        /// Clears all validation errors, the same step that starts CheckPrimaryValidations.
        /// </summary>
        public void ClearErrors()
        {
            RemoveAllErrors();
        }
        #endregion

        #region EventHandlers

        /// <summary>
        /// Parses the startup reply "accounts~~products". The account list is cleared first, so an
        /// error reply leaves it empty.
        /// </summary>
        void wcfClient_GetPGProductBankDetailsCompleted(object sender, GetPGProductBankDetailsCompletedEventArgs e)
        {
            BankAccountDetailsList.Clear();
            if (e.Error == null && !string.IsNullOrEmpty(e.Result.ResponseString))
            {
                string[] strArrProducts = null;
                string strProducts = string.Empty;
                string strAccNos = string.Empty;
                // TrimEnd removes trailing whitespace before the split, so it does not end up in
                // the last product entry.
                string strResult = e.Result.ResponseString.TrimEnd();

                strArrProducts = strResult.Split(new string[] { "~~" }, StringSplitOptions.None);

                // Parts after the second are ignored. A reply with no "~~" returns here before
                // isInputLoaded is set, so this handler does not call InvokeLoadCompleteEvent.
                if (strArrProducts != null
                    && strArrProducts.Count() >= 2)
                {
                    strAccNos = strArrProducts[0];

                    // An empty accounts part keeps the cleared list.
                    if (!string.IsNullOrEmpty(strAccNos))
                        BankAccountDetailsList = strAccNos.Split('#').ToList();

                    strProducts = strArrProducts[1];
                }
                else
                    return;

                // A products part without "^^" leaves the product list as it was, but the input is
                // still flagged as loaded.
                if (strProducts.Contains("^^"))
                {
                    // A trailing "^^" is removed so that the split gives no empty last entry.
                    // Example: "a^^b^^" gives "a" and "b".
                    if (strProducts.LastIndexOf("^^") == (strProducts.Length - 2))
                        strProducts = strProducts.Remove(strProducts.Length - 2);


                    PGProductBankDetailsList = strProducts.Split(new string[] { "^^" }, StringSplitOptions.None).ToList();

                    DicProducts.Clear();
                    // The key is the product id (field 0) and the text is field 1 up to the first
                    // '$'. Example: "5|Name$r1#r2" gives key "5" and text "Name".
                    var dicProducts = from b in PGProductBankDetailsList
                                      let x = b.Split('|')
                                      select new SLDictionary(x[0], x[1].Substring(0, x[1].IndexOf('$')));
                    DicProducts.AddRange(dicProducts);

                    DicProducts.Insert(0, new SLDictionary("0", "Select Product"));

                    RaisePropertyChanged("DicProducts");

                    // Setting the placeholder product clears the bank list through the
                    // SelectedExchange setter.
                    SelectedExchange = "0";
                }
            }
            isInputLoaded = true;
            InvokeLoadCompleteEvent();
        }

        /// <summary>
        /// Only table "2" of the reply is used. When it has no rows, no bank list is filled or
        /// shown.
        /// </summary>
        private void wcfClient_GetAllowedBankDetailsCompleted(object sender, GetAllowedBankDetailsCompletedEventArgs e)
        {
            if (e.Error == null && e.Result.ResponseSLDataSet != null)
            {
                ds = e.Result.ResponseSLDataSet;
                SLDataRow dRow = ds.Tables["2"].Rows.Values.FirstOrDefault();
                if (dRow != null)
                {
                    // Shows logos or plain names according to the PG_Display_Supported_Banks_Logo
                    // setting.
                    if (ConfigManager.PG_Display_Supported_Banks_Logo == "ON")
                        FillBankList(true);
                    else
                        FillBankList(false);
                }
            }
            isAllowedBankDetailsLoaded = true;
            InvokeLoadCompleteEvent();
        }

        /// <summary>
        /// Builds one entry per distinct sMasterBankId, keeping the first row for each.
        /// </summary>
        private void FillBankList(bool isImageAvailable)
        {
            Dictionary<string, SLDataRow>.ValueCollection coll = ds.Tables["2"].Rows.Values;
            string strBankNames = string.Empty;
            Dictionary<string, string> dic = new Dictionary<string, string>();

            if (isImageAvailable)
            {
                string strHRef = Application.Current.Host.Source.AbsoluteUri;
                strHRef = strHRef.Substring(0, strHRef.IndexOf(@"/ClientBin"));

                foreach (var drRow in coll)
                {
                    // A logo path is the application root plus "/Images/BankLogoImages/", the id
                    // and ".JPG". Nothing checks that the image exists.
                    if (!dic.Keys.Contains(drRow["sMasterBankId"].ToString()))
                        dic.Add(drRow["sMasterBankId"].ToString(), strHRef + "/Images/BankLogoImages/" + drRow["sMasterBankId"].ToString() + ".JPG");
                }

                SupportedBanksLogoCollection = dic;
                RaisePropertyChanged("SupportedBanksLogoCollection");
                IsBankLogoListVisible = true;
            }
            else
            {
                foreach (var drRow in coll)
                {
                    if (!dic.Keys.Contains(drRow["sMasterBankId"].ToString()))
                    {
                        dic.Add(drRow["sMasterBankId"].ToString(), drRow["sBankName"].ToString());
                        strBankNames += drRow["sBankName"].ToString() + " | ";
                    }
                }

                // Drops the trailing separator. Example: "A | B | " becomes "A | B ", because the
                // cut is at the last '|' and keeps the space before it. An empty string is left as
                // it is, since -1 never equals -2.
                if (strBankNames.LastIndexOf('|') == (strBankNames.Length - 2))
                    strBankNames = strBankNames.Substring(0, strBankNames.LastIndexOf('|'));

                SupportedBankNames = strBankNames;
                SupportedBankNameCollection = dic;
                RaisePropertyChanged("SupportedBankNameCollection");
                IsBankNameListVisible = true;
            }
        }

        /// <summary>
        /// An error reply leaves the disclaimer unset. A successful reply goes straight to
        /// DisclaimerHTML, without the white div that the private Disclaimer setter adds.
        /// </summary>
        private void wcfClient_GetPGDiscalimerCompleted(object sender, GetPGDiscalimerCompletedEventArgs e)
        {
            if (e.Error == null)
                DisclaimerHTML = e.Result.ResponseString;
            isDisclaimerLoaded = true;
            InvokeLoadCompleteEvent();
        }

        /// <summary>
        /// Loads the download-link page and rewrites its image source to an absolute path under the
        /// application's ClientBin/Images folder.
        /// </summary>
        void wcfClient_ReadEncryptedFileCompleted(object sender, ReadEncryptedFileCompletedEventArgs e)
        {
            // A failed call or a missing page leaves the download link empty.
            if (e.Error == null && e.Result.ResponseStatus)
            {
                string strurl = Application.Current.Host.Source.AbsoluteUri;
                strurl = strurl.Substring(0, strurl.IndexOf(@"/ClientBin"));

                string strResponse = e.Result.ResponseString;
                // The image source is the text between "src=" and the first "alt", trimmed of
                // spaces, backslashes and quotes. The reply must have "src=" before "alt", or the
                // Substring length goes negative.
                string strImgSrc = strResponse.Substring(strResponse.IndexOf("src=") + 4, (strResponse.IndexOf("alt") - (strResponse.IndexOf("src=") + 4))).Trim();
                strImgSrc = strImgSrc.Trim('\\', '"');
                // Keeps what follows "/images/", matched case-sensitively. Example:
                // "../images/dl.png" gives "dl.png", and the new source becomes the application
                // root plus "/ClientBin/Images/dl.png".
                string strImgSrcImages = strImgSrc.Substring(strImgSrc.IndexOf("/images/") + 8, (strImgSrc.Length - (strImgSrc.IndexOf("/images/") + 8))).Trim();

                string strImgSrcAbsPath = strurl + "/ClientBin/Images/" + strImgSrcImages;
                // Replace changes every occurrence of the old source text in the page.
                strResponse = strResponse.Replace(strImgSrc, strImgSrcAbsPath);
                // The rewritten page goes straight to DownloadLinkHtml, not through the wrapping
                // DownloadLink setter.
                DownloadLinkHtml = strResponse;
            }
            isEncryptedFileLoaded = true;
            InvokeLoadCompleteEvent();
        }

        #endregion
    }
}
