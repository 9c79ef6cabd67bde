/*
 * Fetches four reports (funds, fund allocation, fund withdrawal and payout) from the PGWCF service
 * and turns each reply into grid columns and rows for listeners. Each public Get...Report call
 * builds a "|"-separated list of key=value pairs from its arguments and the static User session,
 * encrypts it, and starts the matching async service call with the user's token and transaction
 * id. The service's completed callback hands its event args to a new BackgroundWorker. That
 * worker's DoWork runs CreateReportArgs, and its RunWorkerCompleted raises the report's public
 * event. CreateReportArgs uses GenerateFormattedGridDataSet to map a multi-table SLDataSet into a
 * GridDataTable, then appends two hidden bookkeeping columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows;

using IxtaVel.Common;
using IxtaVel.PG.PGWCF;

namespace IxtaVel.PG
{
    /// <summary>
    /// Each request creates its own service client and its own worker, so one instance can have
    /// several reports in flight. The instance state they all share is the ReportsDataTable
    /// property.
    /// </summary>
    public class Reports
    {
        #region Methods

        #region Funds Report

        /// <summary>
        /// Raised only after the service call has started and replied. If building or sending the
        /// request throws, the error is only logged and this event never fires for that call.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetFundsReportCompleted;

        /// <summary>
        /// Returns as soon as the call is sent, and the report arrives through
        /// GetFundsReportCompleted. The defaults ("0" for both dates, 0 for status and count, an
        /// empty bank id) go into the request unchanged.
        /// </summary>
        public void GetFundsReport(string strProductId, int recordsCount = 0, bool blIsReqFromPG = true, string sFromDate = "0", string sUptoDate = "0", int intStatus = 0, string strBankId = "")
        {
            // A fresh client per call keeps the completed handler below tied to this one request,
            // so parallel calls do not receive each other's replies.
            PGWCFClient objClient = new PGWCFClient();
            try
            {
                // The request is built and encrypted before any handler is attached. If Encrypt
                // throws, nothing is subscribed and nothing is sent.
                string strRequest = CommonMethods.Encrypt(CreateFundsReportRequest(strProductId, sFromDate, sUptoDate, intStatus, strBankId, recordsCount, blIsReqFromPG));
                // The handler is attached before the async call starts, so the reply cannot arrive
                // before anyone is listening.
                objClient.GetFundsReportCompleted += new EventHandler<GetFundsReportCompletedEventArgs>(objClient_GetFundsReportCompleted);
                objClient.GetFundsReportAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                // The caller is not told of the failure, and no completed event follows.
                LogManager.WriteErrorLog("Reports.cs", "GetFundsReport", ex);
            }
        }

        /// <summary>
        /// Nothing is read from the reply here. The whole event args object is passed on, so
        /// reading Result, and any exception that raises, happens inside the worker.
        /// </summary>
        void objClient_GetFundsReportCompleted(object sender, GetFundsReportCompletedEventArgs e)
        {
            try
            {
                //To avoid cross threding
                BackgroundWorker bgwFundsReport = new BackgroundWorker();
                bgwFundsReport.DoWork += new DoWorkEventHandler(bgwFundsReport_DoWork);
                bgwFundsReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwFundsReport_RunWorkerCompleted);
                // The WCF args become the worker's Argument, and DoWork casts them back to the
                // same generated type.
                bgwFundsReport.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetFundsReportCompleted", ex);
            }
        }

        void bgwFundsReport_DoWork(object sender, DoWorkEventArgs e)
        {
            IxtaVel.PG.PGWCF.GetFundsReportCompletedEventArgs objEventargs = e.Argument as IxtaVel.PG.PGWCF.GetFundsReportCompletedEventArgs;
            // Storing the args in e.Result lets RunWorkerCompleted cast them back to
            // ReportEventArgs. An exception thrown here reaches that handler as e.Error instead.
            e.Result = CreateReportArgs(objEventargs.Error, objEventargs.Result);
        }

        void bgwFundsReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A failed worker's error is shown, and its listeners get empty args.
            if (e.Error != null)
                FTSLMessageBox.Show(e.Error.GetBaseException().Message);
            // With no subscribers the built args are simply dropped. The cast is valid because
            // DoWork's only result is a ReportEventArgs.
            if (GetFundsReportCompleted != null)
            {
                GetFundsReportCompleted(this, e.Error == null ? (ReportEventArgs)e.Result : new ReportEventArgs());
            }
        }

        /// <summary>
        /// Produces eleven pairs in a fixed order, joined by "|" with no trailing separator, of the
        /// form "&lt;int of ColumnEnum member&gt;=&lt;value&gt;". Values are appended exactly as
        /// given, so the default dates appear as "&lt;dRangeFromDate id&gt;=0".
        /// </summary>
        private string CreateFundsReportRequest(string strProductId, string sFromDate, string sUptoDate,
                                        int intStatus, string strBankId, int recordsCount, bool blIsReqFromPG)
        {
            System.Text.StringBuilder sbRequest = new System.Text.StringBuilder();
            try
            {
                // Only UserId and GroupId are trimmed; the other User values and the arguments are
                // appended as they are.
                sbRequest.Append(((int)ColumnEnum.nUserId).ToString() + "=" + User.UserId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nGroupId).ToString() + "=" + User.GroupId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.cManagerVersion).ToString() + "=" + User.ManagerVersion);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nProductId).ToString() + "=" + strProductId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nSITemplateID).ToString() + "=" + User.SITemplateId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeFromDate).ToString() + "=" + sFromDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeUptoDate).ToString() + "=" + sUptoDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nStatus).ToString() + "=" + intStatus);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.sBankId).ToString() + "=" + strBankId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nRecordsCount).ToString() + "=" + recordsCount);
                sbRequest.Append("|");
                // A bool is appended through ToString, so the value text is "True" or "False".
                sbRequest.Append(((int)ColumnEnum.cIsReqFromPG).ToString() + "=" + blIsReqFromPG);
            }
            catch (Exception ex)
            {
                // The log entry is the only trace of the error.
                LogManager.WriteErrorLog("Reports.cs", "CreateFundsReportRequest", ex);
            }
            // After an exception, the pairs appended so far are still returned, and the caller
            // encrypts and sends that partial text.
            return sbRequest.ToString();
        }

        private GridDataTable _GridDataTable;
        /// <summary>
        /// Holds the table most recently built by any of the four reports. CreateReportArgs sets it
        /// from the worker's DoWork.
        /// </summary>
        public GridDataTable ReportsDataTable
        {
            get { return _GridDataTable; }
            set { _GridDataTable = value; }
        }
        #endregion

        #region Fund Alloc Report
        /// <summary>
        /// Raised on the same terms as GetFundsReportCompleted, but for allocation requests.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetFundAllocReportCompleted;

        /// <summary>
        /// This parameter order differs from CreateFundAllocReportRequest, which takes strOpt and
        /// strProductSelection before the count and the transaction type. The call below reorders
        /// the arguments to match.
        /// </summary>
        public void GetFundAllocReport(string strProductId, string strFromProductCode, string strToProductCode,
            string dtFromProductDate, string dtToProductDate, int intRecordCount, string strTransactionType,
               string strOpt, string strProductSelection)
        {
            PGWCFClient objClient = new PGWCFClient();
            try
            {
                string strRequest = CommonMethods.Encrypt(CreateFundAllocReportRequest(strProductId, strFromProductCode, strToProductCode,
            dtFromProductDate, dtToProductDate, strOpt, strProductSelection, intRecordCount, strTransactionType));
                // The service-side operation is GetFundAllocationReport, while the public method
                // and event use the shorter FundAlloc names.
                objClient.GetFundAllocationReportCompleted += new EventHandler<GetFundAllocationReportCompletedEventArgs>(objClient_GetFundAllocationReportCompleted);
                objClient.GetFundAllocationReportAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundAllocReport", ex);
            }
        }

        void objClient_GetFundAllocationReportCompleted(object sender, GetFundAllocationReportCompletedEventArgs e)
        {
            try
            {
                //To avoid cross threding
                BackgroundWorker bgwFundAllocReport = new BackgroundWorker();
                bgwFundAllocReport.DoWork += new DoWorkEventHandler(bgwFundAllocReport_DoWork);
                bgwFundAllocReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwFundAllocReport_RunWorkerCompleted);
                // The worker receives the WCF args, so the reply is read inside DoWork rather than
                // in this callback.
                bgwFundAllocReport.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetFundAllocationReportCompleted", ex);
            }
        }

        void bgwFundAllocReport_DoWork(object sender, DoWorkEventArgs e)
        {
            IxtaVel.PG.PGWCF.GetFundAllocationReportCompletedEventArgs objEventargs = e.Argument as IxtaVel.PG.PGWCF.GetFundAllocationReportCompletedEventArgs;
            // This goes through the same CreateReportArgs as the other reports, so allocation rows
            // get the same formatting and the same two extra columns.
            e.Result = CreateReportArgs(objEventargs.Error, objEventargs.Result);
        }

        void bgwFundAllocReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                FTSLMessageBox.Show(e.Error.GetBaseException().Message);
            if (GetFundAllocReportCompleted != null)
            {
                // An errored worker gives listeners a fresh, empty ReportEventArgs rather than
                // null.
                GetFundAllocReportCompleted(this, e.Error == null ? (ReportEventArgs)e.Result : new ReportEventArgs());
            }
        }

        /// <summary>
        /// Produces twelve pairs. Unlike the funds request it has no manager version, and it adds
        /// from/to product codes, the option text, the product selection and the transaction type,
        /// keyed as nAllocTransactionStatus.
        /// </summary>
        private string CreateFundAllocReportRequest(string strProductId, string strFromProductCode, string strToProductCode,
            string dtFromProductDate, string dtToProductDate, string strOpt, string strProductSelection, int intRecordCount, string strTransactionType)
        {
            System.Text.StringBuilder sbRequest = new System.Text.StringBuilder();
            try
            {
                sbRequest.Append(((int)ColumnEnum.nUserId).ToString() + "=" + User.UserId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nGroupId).ToString() + "=" + User.GroupId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nProductId).ToString() + "=" + strProductId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nSITemplateID).ToString() + "=" + User.SITemplateId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nAllocFromProductCode).ToString() + "=" + strFromProductCode);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nAllocToProductCode).ToString() + "=" + strToProductCode);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeFromDate).ToString() + "=" + dtFromProductDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeUptoDate).ToString() + "=" + dtToProductDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.sOtps).ToString() + "=" + strOpt);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nAllocProductSelect).ToString() + "=" + strProductSelection);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nRecordsCount).ToString() + "=" + intRecordCount);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nAllocTransactionStatus).ToString() + "=" + strTransactionType);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundAllocReportRequest", ex);
            }
            // After an exception, the pairs appended so far are still returned.
            return sbRequest.ToString();
        }
        #endregion

        #region Fund Withdrawals Report

        /// <summary>
        /// Raised for withdrawal requests on the same terms as the other report events.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetFundWithdrawReportCompleted;

        /// <summary>
        /// This request carries no product id, and its status is passed as text rather than as an
        /// int.
        /// </summary>
        public void GetFundWithdrawReport(string strFromDate, string strToDate,
                                                string strStatus, int nRecordCount)
        {
            IxtaVel.PG.PGWCF.PGWCFClient objClient = new PGWCFClient();
            try
            {
                string strRequest = CommonMethods.Encrypt(CreateFundWithdrawReportRequest(strFromDate,
                                    strToDate, strStatus, nRecordCount));
                objClient.GetFundWithdrawReportCompleted += new
                    EventHandler<GetFundWithdrawReportCompletedEventArgs>(
                                                objClient_GetFundWithdrawReportCompleted);
                // The token and transaction id are read from User when the call is sent, not when
                // the request text is built.
                objClient.GetFundWithdrawReportAsync(strRequest, User.OCToken, User.OCTransactionId);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetFundWithdrawReport", ex);
            }
        }

        void objClient_GetFundWithdrawReportCompleted(object sender, GetFundWithdrawReportCompletedEventArgs e)
        {
            try
            {
                //To avoid cross threding
                BackgroundWorker bgwFundWithdrawReport = new BackgroundWorker();
                bgwFundWithdrawReport.DoWork += new DoWorkEventHandler(bgwFundWithdrawReport_DoWork);
                bgwFundWithdrawReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwFundWithdrawReport_RunWorkerCompleted);
                // The worker receives the WCF args unchanged.
                bgwFundWithdrawReport.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetFundWithdrawReportCompleted", ex);
            }
        }

        void bgwFundWithdrawReport_DoWork(object sender, DoWorkEventArgs e)
        {
            IxtaVel.PG.PGWCF.GetFundWithdrawReportCompletedEventArgs objEventargs = e.Argument as IxtaVel.PG.PGWCF.GetFundWithdrawReportCompletedEventArgs;
            // The reply is turned into grid args here, on the worker.
            e.Result = CreateReportArgs(objEventargs.Error, objEventargs.Result);
        }

        void bgwFundWithdrawReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                FTSLMessageBox.Show(e.Error.GetBaseException().Message);
            if (GetFundWithdrawReportCompleted != null)
            {
                // Listeners get empty args when the worker failed.
                GetFundWithdrawReportCompleted(this, e.Error == null ? (ReportEventArgs)e.Result : new ReportEventArgs());
            }
        }

        /// <summary>
        /// Produces seven pairs: user, group, template, the two dates, the status keyed as
        /// sRedeptionStatus, and the record count.
        /// </summary>
        private string CreateFundWithdrawReportRequest(string strFromDate,
                                    string strToDate, string strStatus, int nRecordCount)
        {
            System.Text.StringBuilder sbRequest = new System.Text.StringBuilder();
            try
            {
                sbRequest.Append(((int)ColumnEnum.nUserId).ToString() + "=" + User.UserId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nGroupId).ToString() + "=" + User.GroupId.Trim());
                sbRequest.Append("|");

                sbRequest.Append(((int)ColumnEnum.nSITemplateID).ToString() + "=" + User.SITemplateId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeFromDate).ToString() + "=" + strFromDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeUptoDate).ToString() + "=" + strToDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.sRedeptionStatus).ToString() + "=" + strStatus);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nRecordsCount).ToString() + "=" + nRecordCount);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreateFundWithdrawReportRequest", ex);
            }
            return sbRequest.ToString();
        }
        #endregion

        #region Payout Report

        /// <summary>
        /// Raised for payout requests on the same terms as the other report events.
        /// </summary>
        public event EventHandler<ReportEventArgs> GetPayoutReportCompleted;

        /// <summary>
        /// The record count is not written into the request text. It travels as a separate fourth
        /// argument of the async call.
        /// </summary>
        public void GetPayoutReport(string strProductId, int recordsCount = 0, string sFromDate = "0", string sUptoDate = "0")
        {
            PGWCFClient objClient = new PGWCFClient();
            try
            {
                // Only the product id and the two dates go to the builder; the count is left out
                // here.
                string strRequest = CommonMethods.Encrypt(CreatePayoutReportRequest(strProductId, sFromDate, sUptoDate));
                objClient.GetPayoutReportCompleted += new EventHandler<GetPayoutReportCompletedEventArgs>(objClient_GetPayoutReportCompleted);
                // recordsCount is the extra parameter that only this operation takes.
                objClient.GetPayoutReportAsync(strRequest, User.OCToken, User.OCTransactionId, recordsCount);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "GetPayoutReport", ex);
            }
        }

        void objClient_GetPayoutReportCompleted(object sender, GetPayoutReportCompletedEventArgs e)
        {
            try
            {
                //To avoid cross threding
                BackgroundWorker bgwPayoutReport = new BackgroundWorker();
                bgwPayoutReport.DoWork += new DoWorkEventHandler(bgwPayoutReport_DoWork);
                bgwPayoutReport.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgwPayoutReport_RunWorkerCompleted);
                // The worker receives the WCF args unchanged.
                bgwPayoutReport.RunWorkerAsync(e);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "objClient_GetPayoutReportCompleted", ex);
            }
        }

        void bgwPayoutReport_DoWork(object sender, DoWorkEventArgs e)
        {
            IxtaVel.PG.PGWCF.GetPayoutReportCompletedEventArgs objEventargs = e.Argument as IxtaVel.PG.PGWCF.GetPayoutReportCompletedEventArgs;
            // The reply is turned into grid args here, on the worker.
            e.Result = CreateReportArgs(objEventargs.Error, objEventargs.Result);
        }

        void bgwPayoutReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                FTSLMessageBox.Show(e.Error.GetBaseException().Message);
            if (GetPayoutReportCompleted != null)
            {
                // Listeners get empty args when the worker failed.
                GetPayoutReportCompleted(this, e.Error == null ? (ReportEventArgs)e.Result : new ReportEventArgs());
            }
        }

        /// <summary>
        /// Produces seven pairs: user, group, manager version, product, template and the two dates.
        /// There is no count or status pair.
        /// </summary>
        private string CreatePayoutReportRequest(string strProductId, string sFromDate, string sUptoDate)
        {
            System.Text.StringBuilder sbRequest = new System.Text.StringBuilder();
            try
            {
                sbRequest.Append(((int)ColumnEnum.nUserId).ToString() + "=" + User.UserId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nGroupId).ToString() + "=" + User.GroupId.Trim());
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.cManagerVersion).ToString() + "=" + User.ManagerVersion);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nProductId).ToString() + "=" + strProductId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.nSITemplateID).ToString() + "=" + User.SITemplateId);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeFromDate).ToString() + "=" + sFromDate);
                sbRequest.Append("|");
                sbRequest.Append(((int)ColumnEnum.dRangeUptoDate).ToString() + "=" + sUptoDate);
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "CreatePayoutReportRequest", ex);
            }
            return sbRequest.ToString();
        }
        #endregion
        #region Underlying
        /// <summary>
        /// Each worker fills args of its own and hands them on as its result, so requests that
        /// overlap keep their own rows. Reading the reply to pass it in throws for a failed call,
        /// and ValidateSession throws without a session; BackgroundWorker then
        /// reports that through RunWorkerCompleted's Error, which is shown, and listeners receive
        /// empty args. On a false ResponseStatus nothing is filled in, so listeners get a
        /// ReportEventArgs whose bindable members are unset; they must check for that rather than
        /// assume data.
        /// </summary>
        private ReportEventArgs CreateReportArgs(Exception objError, WebGenericResponse objResponse)
        {
            // The args are created first, so this same empty instance is returned when the reply
            // has an error, is null or carries a false ResponseStatus.
            ReportEventArgs objReportArgs = new ReportEventArgs();
            // Validation runs for every reply, before the status test below.
            CommonMethods.ValidateSession(objResponse);
            if (objError == null && objResponse != null && objResponse.ResponseStatus)
            {
                SLDataSet objResultData = objResponse.ResponseSLDataSet;
                // ReportsDataTable is shared by all four reports. When requests overlap, the last
                // worker to finish overwrites it, so each worker fills its args from its own table,
                // and listeners read the table from the event args, not from this property.
                GridDataTable objReportTable = GenerateFormattedGridDataSet(objResultData, false);
                ReportsDataTable = objReportTable;
                // Columns are added to the same object that was just stored, so ReportsDataTable
                // also carries the two hidden columns.
                AddExtraColumns(objReportTable);

                objReportArgs.BindableGridDataTable = objReportTable;
                // The rows are exposed under the data-source key "TBData". Listeners binding by
                // that key read the converted row list.
                objReportArgs.BindableDataSources["TBData"] = DataSourceCreator.ToDataSource(objReportTable.lstGridDataRows);
                // This column list includes the two hidden columns appended by AddExtraColumns.
                objReportArgs.BindableDataColumns = objReportTable.lstGridDataColumns;
            }
            return objReportArgs;
        }

        /// <summary>
        /// Appends two collapsed columns after all report columns. It gives every row a new Guid
        /// under RowIndentifier and the string "0" under IsLoadingCompleted. Exceptions are logged,
        /// not thrown, so the table may come back only partly marked.
        /// </summary>
        private void AddExtraColumns(GridDataTable grdDT)
        {
            try
            {
                grdDT.lstGridDataColumns.Add(new GridDataColumn("RowIndentifier", "RowIndentifier", "RowIndentifier", false, Visibility.Collapsed, false));
                grdDT.lstGridDataColumns.Add(new GridDataColumn("IsLoadingCompleted", "IsLoadingCompleted", "IsLoadingCompleted", false, Visibility.Collapsed, false));

                foreach (GridDataRow objRow in grdDT.lstGridDataRows)
                {
                    // A new Guid is made per row on each call, so the same report fetched twice
                    // gets different identifiers.
                    objRow["RowIndentifier"] = Guid.NewGuid();
                    objRow["IsLoadingCompleted"] = "0";
                }
            }
            catch (Exception ex)
            {
                LogManager.WriteErrorLog("Reports.cs", "AddExtraColumns", ex);
            }
        }

        /// <summary>
        /// Expects table "0" to hold the data columns and rows, and table "1" to hold per-column
        /// metadata rows keyed by sColumnId. An optional table "2" has a first row whose
        /// AssignedColumns lists the visible column ids. A null data set gives a null result.
        /// ToBeDividedByDecimalLocator is passed unchanged to every cell conversion.
        /// </summary>
        public static GridDataTable GenerateFormattedGridDataSet(SLDataSet slds, bool ToBeDividedByDecimalLocator)
        {
            GridDataTable grdDT = null;
            if (slds != null)
            {
                grdDT = new GridDataTable();
                // Grid columns follow the order of table "0"'s column dictionary. The loop below
                // then fills cells for exactly these columns.
                foreach (SLDataColumn sldc in slds.Tables["0"].Columns.Values)
                {
                    string columnID = sldc.ColumnName;


                    // The test does not depend on the current column, so every column of one data
                    // set takes the same branch.
                    if (slds.Tables.Count >= 3 && slds.Tables["2"] != null && slds.Tables["2"].Rows.Count > 0)
                    {
                        string strActualName = string.Empty;

                        // AssignedColumns is split on "|" and matched exactly. For example, "a|b"
                        // makes columns a and b visible and collapses all others.
                        string assigncol = slds.Tables["2"].Rows["0"]["AssignedColumns"].ToString();

                        GridDataColumn gdc = new GridDataColumn();
                        gdc.ID = columnID;
                        gdc.Filterable = true;
                        gdc.Sortable = true;

                        // Metadata is matched by exact, case-sensitive text equality between
                        // sColumnId and the column name.
                        IEnumerable<SLDataRow> columnInfoRows = slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID);
                        if (columnInfoRows.Count() > 0)
                        {
                            // Type.GetType returns null for a name it cannot resolve. Every cell
                            // conversion in that column then throws and is skipped by the cell
                            // loop.
                            gdc.DataType = Type.GetType(slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID).First()["cFullTypeName"].ToString());
                            // The filter name is parsed ignoring case. An unknown name throws
                            // here, and this method does not catch it.
                            gdc.FilterType = (FilterType)Enum.Parse(typeof(FilterType), slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID).First()["cFilterType"].ToString(), true);
                            strActualName = slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID).First()["sColumnName"].ToString();
                        }
                        else
                        {
                            // A column without a metadata row keeps its own id as its display
                            // name, holds strings and gets no filter.
                            strActualName = columnID;

                            gdc.DataType = Type.GetType("System.String");
                            gdc.FilterType = FilterType.None;
                        }
                        gdc.ActualName = strActualName;
                        // ModifiedName is the key that cell values are stored under in each
                        // GridDataRow. ID stays the key used to read the source row.
                        gdc.ModifiedName = CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars(columnID));

                        if (assigncol.Split('|').Contains(columnID))
                            gdc.Visible = Visibility.Visible;
                        else
                            gdc.Visible = Visibility.Collapsed;

                        grdDT.lstGridDataColumns.Add(gdc);



                    }
                    else
                    {
                        string strActualName = string.Empty;

                        GridDataColumn gdc = new GridDataColumn();
                        gdc.ID = columnID;
                        gdc.Filterable = true;
                        gdc.Sortable = true;

                        IEnumerable<SLDataRow> columnInfoRows = slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID);
                        if (columnInfoRows.Count() > 0)
                        {
                            // In this branch the data type and filter type come from the first
                            // data row's cFilterType and cFullTypeName values, not from the
                            // metadata row. Every column with metadata therefore gets the same
                            // type and filter, and only its display name comes from table "1".
                            object objFilterType = null;
                            object objTypeName = null;

                            slds.Tables["0"].Rows["0"].TryGetValue("cFilterType", out objFilterType);
                            slds.Tables["0"].Rows["0"].TryGetValue("cFullTypeName", out objTypeName);

                            gdc.DataType = Type.GetType(objTypeName.ToString());
                            gdc.FilterType = (FilterType)Enum.Parse(typeof(FilterType), objFilterType.ToString(), true);
                            strActualName = slds.Tables["1"].Rows.Values.Where(x => x["sColumnId"].ToString() == columnID).First()["sColumnName"].ToString();
                        }
                        else
                        {
                            // Without a metadata row, the cFilterType and cFullTypeName columns
                            // themselves get no grid column, so no cell is filled for them.
                            if (columnID.Equals("cFilterType") || columnID.Equals("cFullTypeName"))
                            {
                                continue;
                            }

                            // This finds the current column again in table "0", to read the type
                            // name stored on the column definition.
                            SLDataColumn resSLDC = slds.Tables["0"].Columns.Values.Where(x => x.ColumnName == columnID).FirstOrDefault();


                            if (resSLDC != null && !string.IsNullOrEmpty(resSLDC.FullTypeName))
                            {
                                gdc.DataType = Type.GetType(resSLDC.FullTypeName);
                                strActualName = resSLDC.ColumnName;
                            }
                            else
                            {
                                strActualName = columnID;
                                gdc.DataType = Type.GetType("System.String");
                            }


                            // Visible is not set in this branch, so these columns keep
                            // GridDataColumn's default visibility.
                            gdc.FilterType = FilterType.None;
                        }
                        gdc.ActualName = strActualName;
                        gdc.ModifiedName = CommonMethods.CreateModifiedName(CommonMethods.RemoveSpecialChars(columnID));
                        grdDT.lstGridDataColumns.Add(gdc);
                    }
                }

                if (slds.Tables["0"].Rows != null)
                {
                    // Each source row is a dictionary keyed by column id. The values read below
                    // are shared by every cell conversion in this row.
                    foreach (Dictionary<string, object> row in slds.Tables["0"].Rows.Values)
                    {
                        GridDataRow objRow = new GridDataRow();

                        // The segment id is read from key "1", or else from "nSegmentId". A
                        // missing or non-numeric value leaves it at 0.
                        int intSegmentId = 0;
                        if (row.ContainsKey("1"))
                            int.TryParse(row["1"].ToString(), out intSegmentId);
                        else if (row.ContainsKey("nSegmentId"))
                            int.TryParse(row["nSegmentId"].ToString(), out intSegmentId);

                        string strInstrumentName = string.Empty;
                        if (row.ContainsKey("43"))
                            strInstrumentName = row["43"].ToString();

                        string strValidity = string.Empty;
                        if (row.ContainsKey("16"))
                        {
                            strValidity = row["16"].ToString();
                        }
                        string strPriceNum = string.Empty;
                        if (row.ContainsKey("nPriceNum"))
                        {
                            strPriceNum = row["nPriceNum"].ToString();
                        }
                        string strPriceDen = string.Empty;
                        if (row.ContainsKey("nPriceDen"))
                        {
                            strPriceDen = row["nPriceDen"].ToString();
                        }
                        // "nDecimalLocator" is preferred; "399" is read only when that key is
                        // absent.
                        string strDecimalLocator = string.Empty;
                        if (row.ContainsKey("nDecimalLocator"))
                        {
                            strDecimalLocator = row["nDecimalLocator"].ToString();
                        }
                        else if (row.ContainsKey("399"))
                        {
                            strDecimalLocator = row["399"].ToString();
                        }

                        string strLegIndicator = string.Empty;
                        if (row.ContainsKey("513"))
                        {
                            strLegIndicator = row["513"].ToString();
                        }

                        foreach (GridDataColumn gdc in grdDT.lstGridDataColumns)
                        {
                            // Any failure while reading or converting one cell leaves that cell
                            // unset, and the remaining cells and the row are still processed.
                            try
                            {
                                int intColumnId = 0;
                                string strColumnName = string.Empty;

                                // For example, ID "12" gives blResult true, intColumnId 12 and an
                                // empty name, while ID "sName" gives false, 0 and "sName".
                                bool blResult = int.TryParse(gdc.ID, out intColumnId);

                                if (!blResult)
                                    strColumnName = gdc.ID;

                                // A row that lacks this column id throws KeyNotFoundException
                                // here, which the catch below skips.
                                object objValue = row[gdc.ID];
                                object objConvertedValue = PGMethods.GetConvertedObject(blResult, ToBeDividedByDecimalLocator, intColumnId, strColumnName, strInstrumentName,
                                                                        intSegmentId, objValue, strValidity, strPriceNum, strPriceDen, strLegIndicator, strDecimalLocator);

                                // The converted value is changed to the column's DataType with a
                                // null format provider and stored under ModifiedName, not ID.
                                objRow[gdc.ModifiedName] = Convert.ChangeType(objConvertedValue, gdc.DataType, null);
                            }
                            catch (Exception)
                            {

                            }

                        }
                        // The row is added even when every one of its cells failed.
                        grdDT.lstGridDataRows.Add(objRow);
                    }
                }
                return grdDT;
            }
            // This is reached only when the data set is null, so the result here is null.
            return grdDT;
        }
        #endregion
        #endregion

    }
}
