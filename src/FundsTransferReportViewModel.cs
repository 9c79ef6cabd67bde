/*
 * Holds the filter choices for a funds transfer report, namely all versus a date range, success,
 * failure or all statuses, and a bank, and checks them before a report is run. The constructor
 * starts an asynchronous service call, and its completion handler fills BankList from a
 * "~"-separated string of "key|text" records. It then puts the placeholder first and selects it.
 * CheckPrimaryValidations clears old errors and then checks the bank and the dates in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.ServiceModel;
using C1.Silverlight.RichTextBox.Documents;
using C1.Silverlight.RichTextBox;
using IxtaVel.Common;
using IxtaVel.PG.PGWCF;
using System.Collections.ObjectModel;

namespace IxtaVel.PG
{
    public enum Status
    {
        Pending,
        Accepted,
        Cancelled,
    }
    public class FundsTransferReportViewModel : BaseViewModel
    {
        /// <summary>
        /// Each filter setter raises a change notification under its own property name so that
        /// bound controls refresh.
        /// </summary>
        public bool IsAll
        {
            get { return blIsAll; }
            set { blIsAll = value; RaisePropertyChanged("IsAll"); }
        }
        public bool IsDate
        {
            get { return blIsDate; }
            set { blIsDate = value; RaisePropertyChanged("IsDate"); }
        }

        public DateTime FromDate
        {
            get { return dtFromDate; }
            // Storing only the date part makes comparisons with ToDate and DateTime.Today work by
            // whole day, so a value of 14:30 on a given day is stored as midnight of that day.
            set { dtFromDate = value.Date; RaisePropertyChanged("FromDate"); }
        }

        public DateTime ToDate
        {
            get { return dtToDate; }
            set { dtToDate = value.Date; RaisePropertyChanged("ToDate"); }
        }

        public bool IsSuccess
        {
            get { return blIsSuccess; }
            set { blIsSuccess = value; RaisePropertyChanged("IsSuccess"); }
        }

        public bool IsFailure
        {
            get { return blIsFailure; }
            set { blIsFailure = value; RaisePropertyChanged("IsFailure"); }
        }

        public bool IsAllStatus
        {
            get { return blIsAllStatus; }
            set { blIsAllStatus = value; RaisePropertyChanged("IsAllStatus"); }
        }

        public SLDictionary SelectedBank
        {
            get { return selectedBank; }
            set { selectedBank = value;RaisePropertyChanged("SelectedBank"); }
        }

        public string TransactionLabel
        {
            // Formats a culture-specific template with the configured page count, so a count of 10
            // gives "Last 10 Transactions" when the template is unchanged.
            get { return string.Format(ResourceManager.GetCultureSpecificValues("Last {0} Transactions"), ConfigManager.PG_MiniReport_Page_Count); }
        }

        #region Fields

        private bool blIsAll = true;
        private bool blIsDate = false;
        /// <summary>
        /// Both dates default to today, so a range the user never touched passes every date check.
        /// </summary>
        private DateTime dtFromDate = DateTime.Now.Date;
        private DateTime dtToDate = DateTime.Now.Date;
        private bool blIsSuccess = true;
        private bool blIsFailure = false;
        private bool blIsAllStatus = false;
        private SLDictionary selectedBank;
        private ObservableCollection<SLDictionary> _BankList;
        #endregion

        #region Properties

        /// <summary>
        /// The setter raises no notification, so the completion handler raises "BankList" itself.
        /// </summary>
        public ObservableCollection<SLDictionary> BankList
        {
            get
            {
                return _BankList;
            }
            set
            {
                _BankList = value;
            }
        }


        #endregion

        #region Constructor

        /// <summary>
        /// The constructor returns before the reply arrives, so BankList stays empty and
        /// SelectedBank stays null until the completion handler runs.
        /// </summary>
        public FundsTransferReportViewModel()
        {
            BankList = new ObservableCollection<SLDictionary>();
            PGWCFClient wcfClient = new PGWCFClient();
            wcfClient.GetBanksForTransReportCompleted+=new EventHandler<GetBanksForTransReportCompletedEventArgs>(wcfClient_GetBanksForTransReportCompleted);
            wcfClient.GetBanksForTransReportAsync();
        }

        void wcfClient_GetBanksForTransReportCompleted(object sender, GetBanksForTransReportCompletedEventArgs e)
        {
            // Clearing first stops a repeated completion from adding the banks a second time.
            BankList.Clear();

            if (e.Error == null && !string.IsNullOrEmpty(e.Result.ResponseString))
            {
                // TrimEnd keeps trailing whitespace out of the last record's text. A reply of
                // "1|Bank A~2|Bank B" gives two records.
                string result = e.Result.ResponseString.TrimEnd();
                var lstBankRecords = result.Split('~').ToList();

                if (lstBankRecords.Count() >= 1)
                {
                    // The part before '|' becomes the key and the part after it becomes the
                    // display text.
                    BankList.AddRange(lstBankRecords.Select(b => b.Split('|')).Select(x => new SLDictionary(x[0], x[1])));
                }
            }

            // The placeholder with key "0" is always inserted first, even when the service
            // returned nothing or failed, so the list is never empty and CheckPrimaryValidations
            // can treat key "0" as no bank chosen.
            BankList.Insert(0, new SLDictionary("0", "Select Bank"));

            RaisePropertyChanged("BankList");

            // This selects the placeholder, so validation fails until the user picks a real bank.
            SelectedBank = BankList.FirstOrDefault();
        }
        #endregion

        #region Common Methods

        public void CheckPrimaryValidations()
        {
            try
            {
                // Errors from the previous run are removed so that only the current problems are
                // shown.
                RemoveAllErrors();

                // SelectedBank is null until the bank list has loaded, which counts as no bank.
                if (SelectedBank == null || SelectedBank.Key == "0")
                {
                    AddError("SelectedBank", "Please select the Bank");
                    return;
                }

                // Each failed check returns at once, so only one error is reported. For example, a
                // From day of 10 and a To day of 8 show only the ordering error, even if day 10 is
                // also in the future.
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
                }
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// Gives callers outside the class a way to reset validation state, for example when the
        /// user changes the filters.
        /// </summary>
        public void ClearErrors()
        {
            RemoveAllErrors();
        }

        #endregion
    }
}
