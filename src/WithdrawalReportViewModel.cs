/*
 * Holds the filter and display state of the withdrawal report: product, status, amount, a date
 * range, and the flags that show the grid or the no-data label. Each of these raises a change
 * notification when set. The status is kept both as a Status value and as a single character, the
 * first letter of its enum member name. CheckPrimaryValidations checks the date range against
 * itself and against today, recording at most one error.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using GalaSoft.MvvmLight;

namespace IxtaVel.PG
{
    public class WithdrawalReportViewModel : BaseViewModel
    {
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

        PeriodicityData selectedProduct;       
        public PeriodicityData SelectedProduct
        {
            get
            {
                return selectedProduct;
            }

            set
            {
                selectedProduct = value;
                RaisePropertyChanged("SelectedProduct");
            }
        }

        double dAllocAmount;       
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

        Status selectedStatus;
        public Status SelectedStatus
        {
            get { return selectedStatus; }
            set
            {
                selectedStatus = value;
                // Only the backing field changes here, so no StatusChar notification is raised;
                // the stored character is the first letter of the selected member's name.
                statusChar = Enum.GetName(typeof(Status), selectedStatus)[0];
                RaisePropertyChanged("SelectedStatus");
            }
        }

        char statusChar;
        public char StatusChar
        {
            get
            {
                // A non-letter, such as the default '\0' before either setter has run, falls back
                // to the first letter of the current status name; a stored letter is returned as
                // is.
                if (!Char.IsLetter(statusChar))
                    return Enum.GetName(typeof(Status), selectedStatus)[0];
                else
                    return statusChar;
            }
            set
            {
                statusChar = value;
                RaisePropertyChanged("StatusChar");
            }
        }

        DateTime? dtFromDate;
        public DateTime? FromDate
        {
            get
            {
                return dtFromDate;
            }
            set
            {
                dtFromDate = value;
                RaisePropertyChanged("FromDate");
            }
        }

        DateTime? dtToDate;
        public DateTime? ToDate
        {
            get
            {
                return dtToDate;
            }
            set
            {
                dtToDate = value;
                RaisePropertyChanged("ToDate");
            }
        }
        
        public string TransactionLabel
        {
            get
            {
                // Built on each read from the configured page count, so "10" gives "Last 10
                // Transactions". Nothing raises a change notification for it.
                return string.Format("Last {0} Transactions", ConfigManager.PG_MiniReport_Page_Count);
            }
        }

        public WithdrawalReportViewModel()
        {

        }

        public void CheckPrimaryValidations()
        {
            try
            {
                RemoveAllErrors();
                // If either date is null, .Value throws and the empty catch swallows it, so no
                // error is recorded and HasErrors stays false for that case.
                if (FromDate.Value > ToDate.Value)
                {
                    AddError("FromDate", "From Date cannot be greater than To Date");
                    return;
                }
                // Reached only with both dates set. The first failing rule records its error and
                // returns, so a range that is both reversed and in the future reports only the
                // reversal.
                if(FromDate > DateTime.Today)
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
            catch
            {
            }
        }
    }
}
