// Stand-in for the PG WCF service (it talks to banks and the back office, which can't be had
// here): each operation reads its request, works on the client's data in PGData and answers in
// the format that its caller in src/ parses.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using IxtaVel.Common;
using IxtaVel.PG.PGWCF;

namespace IxtaVel.PG.Service
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class PGService : IPGService, IClientAccessPolicy
    {
        private readonly PGData objData;

        public PGService(PGData objPGData)
        {
            objData = objPGData;
        }

        #region Helpers

        private static WebGenericResponse Respond(bool blStatus, string strMessage)
        {
            return new WebGenericResponse { ResponseStatus = blStatus, ResponseString = strMessage };
        }

        private static string Money(double dblAmount)
        {
            return dblAmount.ToString("0.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The client the request names, or null.
        /// </summary>
        private PGClient GetClient(Dictionary<string, string> dFields)
        {
            return objData.GetClient(PGData.Field(dFields, GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_CLIENT_ID));
        }

        /// <summary>
        /// The client a report request names (reports key their fields by ColumnEnum), or null.
        /// </summary>
        private PGClient GetReportClient(Dictionary<string, string> dFields)
        {
            return objData.GetClient(PGData.Field(dFields, ColumnEnum.nUserId));
        }

        /// <summary>
        /// The client's products that the request's product list allows.
        /// </summary>
        private static List<PGProduct> AllowedProducts(PGClient objClient, Dictionary<string, string> dFields)
        {
            string[] arrAllowed = PGData.Field(dFields, GalConstants.enumExchangeInfo.GAL_EXCHANGE_SEGMENT_PRODUCT_ID).Split(',');
            return objClient.Products.Where(p => arrAllowed.Contains(p.Id)).ToList();
        }

        /// <summary>
        /// Amounts come as the client's double.ToString text.
        /// </summary>
        private static double ReadAmount(string strAmount)
        {
            double dblAmount;
            return double.TryParse(strAmount, out dblAmount) ? dblAmount : 0;
        }

        /// <summary>
        /// Checks an amount against a product's balance; null when it may be taken.
        /// </summary>
        private static string CheckAmount(PGProduct objProduct, double dblAmount)
        {
            if (objProduct == null)
                return "Unknown product";
            if (dblAmount <= 0)
                return "Please enter a valid amount";
            if (dblAmount > objProduct.Balance)
                return "Amount exceeds the available balance of " + objProduct.Name + " (" + Money(objProduct.Balance) + ")";
            return null;
        }

        private static DateTime? ReadDate(string strDate, string strFormat)
        {
            DateTime dtDate;
            if (DateTime.TryParseExact(strDate, strFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtDate))
                return dtDate;
            return null;
        }

        /// <summary>
        /// The client's transactions of a type within the request's dates, newest first.
        /// </summary>
        private static IEnumerable<PGTransaction> Transactions(PGClient objClient, string strType, Dictionary<string, string> dFields, string strDateFormat)
        {
            DateTime? dtFrom = ReadDate(PGData.Field(dFields, ColumnEnum.dRangeFromDate), strDateFormat);
            DateTime? dtTo = ReadDate(PGData.Field(dFields, ColumnEnum.dRangeUptoDate), strDateFormat);
            return objClient.Transactions.Where(t => t.Type == strType
                && (!dtFrom.HasValue || t.Date.Date >= dtFrom.Value)
                && (!dtTo.HasValue || t.Date.Date <= dtTo.Value)).OrderByDescending(t => t.Date);
        }

        private static IEnumerable<PGTransaction> Latest(IEnumerable<PGTransaction> transactions, int intCount)
        {
            return intCount > 0 ? transactions.Take(intCount) : transactions;
        }

        private static int ReadCount(Dictionary<string, string> dFields)
        {
            int intCount;
            int.TryParse(PGData.Field(dFields, ColumnEnum.nRecordsCount), out intCount);
            return intCount;
        }

        /// <summary>
        /// A report as the grid reads it: table "0" the rows, table "1" a metadata row per column
        /// (id, name, type, filter), table "2" the columns shown at first.
        /// </summary>
        private static WebGenericResponse Report(string[][] arrColumns, IEnumerable<object[]> rows, string strAssignedColumns)
        {
            SLDataTable data = new SLDataTable();
            SLDataTable meta = new SLDataTable();
            for (int i = 0; i < arrColumns.Length; i++)
            {
                data.Columns[arrColumns[i][0]] = new SLDataColumn { ColumnName = arrColumns[i][0], FullTypeName = arrColumns[i][2] };
                meta.Rows[i.ToString()] = new SLDataRow { { "sColumnId", arrColumns[i][0] }, { "sColumnName", arrColumns[i][1] }, { "cFullTypeName", arrColumns[i][2] }, { "cFilterType", arrColumns[i][3] } };
            }
            foreach (object[] arrValues in rows)
            {
                SLDataRow row = new SLDataRow();
                for (int i = 0; i < arrColumns.Length; i++)
                    row[arrColumns[i][0]] = arrValues[i];
                data.Rows[data.Rows.Count.ToString()] = row;
            }
            SLDataTable assigned = new SLDataTable();
            assigned.Rows["0"] = new SLDataRow { { "AssignedColumns", strAssignedColumns } };

            SLDataSet slds = new SLDataSet();
            slds.Tables["0"] = data;
            slds.Tables["1"] = meta;
            slds.Tables["2"] = assigned;
            return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = slds };
        }

        private string ProductName(PGClient objClient, string strProductId)
        {
            PGProduct objProduct = objClient.GetProduct(strProductId);
            return objProduct == null ? strProductId : objProduct.Name;
        }

        private static string Date(PGTransaction objTransaction)
        {
            return objTransaction.Date.ToString("dd-MMM-yyyy HH:mm", CultureInfo.InvariantCulture);
        }

        #endregion

        #region Files and texts

        public Stream GetClientAccessPolicy()
        {
            WebOperationContext.Current.OutgoingResponse.ContentType = "text/xml";
            return new MemoryStream(Encoding.UTF8.GetBytes(
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><access-policy><cross-domain-access><policy>" +
                "<allow-from http-request-headers=\"*\"><domain uri=\"*\"/></allow-from>" +
                "<grant-to><resource path=\"/\" include-subpaths=\"true\"/></grant-to>" +
                "</policy></cross-domain-access></access-policy>"));
        }

        public WebGenericResponse ReadEncryptedFile(string strFilePath)
        {
            string strPage;
            if (objData.Pages.TryGetValue(strFilePath, out strPage))
                return Respond(true, strPage);
            return Respond(false, "File not found: " + strFilePath);
        }

        public WebGenericResponse GetPGDiscalimer(string strDisclaimerId)
        {
            string strDisclaimer;
            if (objData.Disclaimers.TryGetValue(strDisclaimerId, out strDisclaimer))
                return Respond(true, strDisclaimer);
            return Respond(false, string.Empty);
        }

        #endregion

        #region Products and banks

        public WebGenericResponse GetProducts(string strRequest, string strOCToken)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            return Respond(true, string.Concat(AllowedProducts(objClient, dFields).Select(p => p.Id + "|" + p.Name + "$")));
        }

        public WebGenericResponse GetWithdrawalProducts(string strRequest)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            return Respond(true, string.Concat(AllowedProducts(objClient, dFields).Select(p => p.Id + "|" + p.Name + "|" + Money(p.Balance) + "$")));
        }

        public WebGenericResponse GetAllocationProducts(string strRequest)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            List<PGProduct> lstProducts = AllowedProducts(objClient, dFields);
            return Respond(true, string.Concat(lstProducts.Select(p => p.Id + "|" + p.Name + "|" + Money(p.Balance) + "^"
                + string.Join("~", lstProducts.Where(t => p.AllocateTo.Contains(t.Id)).Select(t => t.Id + "|" + t.Name + "|" + Money(t.Balance))) + "$")));
        }

        /// <summary>
        /// "accounts~~products": the bank accounts '#'-separated, then for each product that a bank
        /// serves "id|name$bank#bank...", the products "^^"-separated.
        /// </summary>
        public WebGenericResponse GetPGProductBankDetails(string strUserId, string strGroupCode)
        {
            PGClient objClient = objData.GetClient(strUserId);
            if (objClient == null)
                return Respond(false, string.Empty);
            List<string> lstProducts = new List<string>();
            foreach (PGProduct objProduct in objClient.Products)
            {
                List<string> lstBanks = objData.Banks.Where(b => b.ProductIds.Contains(objProduct.Id)).Select(b => b.Record).ToList();
                if (lstBanks.Count > 0)
                    lstProducts.Add(objProduct.Id + "|" + objProduct.Name + "$" + string.Join("#", lstBanks));
            }
            return Respond(true, string.Join("#", objClient.Accounts) + "~~" + string.Join("^^", lstProducts));
        }

        public WebGenericResponse GetBanksForTransReport()
        {
            return Respond(true, string.Join("~", objData.Banks.Select(b => b.Field(1) + "|" + b.Field(4)).Distinct()));
        }

        public WebGenericResponse GetAllowedBankDetails()
        {
            SLDataTable banks = new SLDataTable();
            banks.Columns["sMasterBankId"] = new SLDataColumn { ColumnName = "sMasterBankId", FullTypeName = "System.String" };
            banks.Columns["sBankName"] = new SLDataColumn { ColumnName = "sBankName", FullTypeName = "System.String" };
            foreach (KeyValuePair<string, string> bank in objData.SupportedBanks)
                banks.Rows[banks.Rows.Count.ToString()] = new SLDataRow { { "sMasterBankId", bank.Key }, { "sBankName", bank.Value } };
            SLDataSet slds = new SLDataSet();
            slds.Tables["2"] = banks;
            return new WebGenericResponse { ResponseStatus = true, ResponseSLDataSet = slds };
        }

        /// <summary>
        /// Checks a hold or a release against the bank's record: field 12 allows holds, field 15
        /// releases, and field 11 is the amount limit (a hold must exceed it, a release may not);
        /// a release may not exceed what the client holds with the bank for the product. A valid
        /// hold is recorded and answers the query that the bank page takes.
        /// </summary>
        public WebGenericResponse ValidateHoldReleaseTran(string strRequest, string strBankId, string strProductId, double dPrice, bool blIsHold, bool blIsRelease)
        {
            PGClient objClient = GetClient(PGData.ReadRequest(strRequest));
            PGBank objBank = objData.Banks.FirstOrDefault(b => b.Field(1) == strBankId && b.ProductIds.Contains(strProductId));
            if (objClient == null || objBank == null)
                return Respond(false, "The bank does not serve this product");
            double dblLimit = double.Parse(objBank.Field(11), CultureInfo.InvariantCulture);
            if (blIsHold)
            {
                if (objBank.Field(12) != "1")
                    return Respond(false, "Hold is not allowed for " + objBank.Field(4));
                if (dPrice <= dblLimit)
                    return Respond(false, "Hold amount must be greater than " + Money(dblLimit));
                PGTransaction objHold = objData.Record(objClient, "Hold", "H", strProductId, dPrice, "VALID");
                objHold.BankId = strBankId;
                return Respond(true, "&IsValidHold=1&HoldId=" + objHold.Id);
            }
            if (blIsRelease)
            {
                if (objBank.Field(15) != "1")
                    return Respond(false, "Release is not allowed for " + objBank.Field(4));
                if (dPrice > dblLimit)
                    return Respond(false, "Release amount cannot be greater than " + Money(dblLimit));
                double dblHeld = objClient.Transactions.Where(t => t.Type == "Hold" && t.BankId == strBankId && t.ProductId == strProductId).Sum(t => t.Amount);
                if (dPrice > dblHeld)
                    return Respond(false, "Release amount cannot be greater than the amount on hold (" + Money(dblHeld) + ")");
                return Respond(true, string.Empty);
            }
            return Respond(false, "Please choose hold or release");
        }

        #endregion

        #region Requests

        public WebGenericResponse SubmitPayoutRequest(string strRequest, string strOCToken, string strSelectedExchange, string strNarration, string strAmount)
        {
            PGClient objClient = GetClient(PGData.ReadRequest(strRequest));
            if (objClient == null)
                return Respond(false, "Unknown client");
            PGProduct objProduct = objClient.GetProduct(strSelectedExchange);
            double dblAmount = ReadAmount(strAmount);
            string strError = CheckAmount(objProduct, dblAmount);
            if (strError != null)
                return Respond(false, strError);
            objProduct.Balance -= dblAmount;
            PGTransaction objPayout = objData.Record(objClient, "Payout", "P", objProduct.Id, dblAmount, "SUBMITTED");
            objPayout.Narration = strNarration;
            return Respond(true, "Payout request " + objPayout.Id + " of " + Money(dblAmount) + " from " + objProduct.Name + " has been submitted");
        }

        public WebGenericResponse SubmitWithdrawalRequest(string strRequest)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            PGProduct objProduct = objClient.GetProduct(PGData.Field(dFields, GalConstants.enumExchangeInfo.GAL_WITHDRAW_FIELD_PAYOUT_LATERAL_EXCHANGE_PRODUCT_TYPE));
            double dblAmount = ReadAmount(PGData.Field(dFields, "Amount"));
            string strError = CheckAmount(objProduct, dblAmount);
            if (strError != null)
                return Respond(false, strError);
            objProduct.Balance -= dblAmount;
            PGTransaction objWithdrawal = objData.Record(objClient, "Withdrawal", "W", objProduct.Id, dblAmount, "PENDING");
            return Respond(true, "Withdrawal request " + objWithdrawal.Id + " of " + Money(dblAmount) + " from " + objProduct.Name + " has been submitted");
        }

        public WebGenericResponse SubmitAllocationRequest(string strRequest)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            PGProduct objFrom = objClient.GetProduct(PGData.Field(dFields, "FromExchange"));
            PGProduct objTo = objClient.GetProduct(PGData.Field(dFields, "ToExchange"));
            if (objFrom != null && (objTo == null || !objFrom.AllocateTo.Contains(objTo.Id)))
                return Respond(false, "Funds cannot be moved from " + objFrom.Name + " to this product");
            double dblAmount = ReadAmount(PGData.Field(dFields, "Amount"));
            string strError = CheckAmount(objFrom, dblAmount);
            if (strError != null)
                return Respond(false, strError);
            objFrom.Balance -= dblAmount;
            objTo.Balance += dblAmount;
            PGTransaction objAllocation = objData.Record(objClient, "Allocation", "A", objFrom.Id, dblAmount, "SUCCESS");
            objAllocation.ToProductId = objTo.Id;
            return Respond(true, Money(dblAmount) + " moved from " + objFrom.Name + " to " + objTo.Name);
        }

        public WebGenericResponse CancelWithdrawalRequest(string strRequest)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetClient(dFields);
            string strRequestId = PGData.Field(dFields, GalConstants.enumExchangeInfo.GAL_CANCEL_STR_COMMAND);
            PGTransaction objWithdrawal = objClient == null ? null : objClient.Transactions.FirstOrDefault(t => t.Type == "Withdrawal" && t.Id == strRequestId && t.Status == "PENDING");
            if (objWithdrawal == null)
                return Respond(false, "No pending withdrawal request " + strRequestId);
            objWithdrawal.Status = "CANCELLED";
            objClient.GetProduct(objWithdrawal.ProductId).Balance += objWithdrawal.Amount;
            return Respond(true, "Withdrawal request " + strRequestId + " has been cancelled");
        }

        #endregion

        #region Reports

        /// <summary>
        /// Transfers by dates (yyyyMMdd, "0" for any), status (0 success, 1 failure, 2 all), bank
        /// and product ("" for any), the latest ones first.
        /// </summary>
        public WebGenericResponse GetFundsReport(string strRequest, string strOCToken, string strOCTransactionId)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetReportClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            string strProductId = PGData.Field(dFields, ColumnEnum.nProductId);
            string strBankId = PGData.Field(dFields, ColumnEnum.sBankId);
            string strStatus = PGData.Field(dFields, ColumnEnum.nStatus);
            IEnumerable<PGTransaction> transfers = Transactions(objClient, "Transfer", dFields, "yyyyMMdd").Where(t =>
                (strProductId == string.Empty || t.ProductId == strProductId)
                && (strBankId == string.Empty || t.BankId == strBankId)
                && (strStatus == "2" || t.Status == (strStatus == "1" ? "FAILURE" : "SUCCESS")));
            string[][] arrColumns =
            {
                new string[] { "sTransactionId", "Transaction Id", "System.String", "Default" },
                new string[] { "sTransactionDate", "Date", "System.String", "Default" },
                new string[] { "nProductId", "Product Id", "System.String", "None" },
                new string[] { "sProductName", "Product", "System.String", "Auto" },
                new string[] { "sBankName", "Bank", "System.String", "Auto" },
                new string[] { "nAmount", "Amount", "System.Double", "Default" },
                new string[] { "sStatus", "Status", "System.String", "Auto" }
            };
            return Report(arrColumns, Latest(transfers, ReadCount(dFields)).Select(t => new object[] { t.Id, Date(t), t.ProductId, ProductName(objClient, t.ProductId), objData.GetBankName(t.BankId), t.Amount, t.Status }),
                "sTransactionId|sTransactionDate|sProductName|sBankName|nAmount|sStatus");
        }

        /// <summary>
        /// Payouts by product ("" or "0" for any) and dates (yyyyMMdd, "0" for any).
        /// </summary>
        public WebGenericResponse GetPayoutReport(string strRequest, string strOCToken, string strOCTransactionId, int intRecordsCount)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetReportClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            string strProductId = PGData.Field(dFields, ColumnEnum.nProductId);
            IEnumerable<PGTransaction> payouts = Transactions(objClient, "Payout", dFields, "yyyyMMdd").Where(t => strProductId == string.Empty || strProductId == "0" || t.ProductId == strProductId);
            string[][] arrColumns =
            {
                new string[] { "sRequestId", "Request Id", "System.String", "Default" },
                new string[] { "sRequestDate", "Date", "System.String", "Default" },
                new string[] { "sProductName", "Product", "System.String", "Auto" },
                new string[] { "nAmount", "Amount", "System.Double", "Default" },
                new string[] { "sNarration", "Narration", "System.String", "None" },
                new string[] { "sStatus", "Status", "System.String", "Auto" }
            };
            return Report(arrColumns, Latest(payouts, intRecordsCount).Select(t => new object[] { t.Id, Date(t), ProductName(objClient, t.ProductId), t.Amount, t.Narration ?? string.Empty, t.Status }),
                "sRequestId|sRequestDate|sProductName|nAmount|sNarration|sStatus");
        }

        /// <summary>
        /// Allocations by the products moved from and to ("0" or empty for any) and dates (dd-MMM-yyyy,
        /// empty for any).
        /// </summary>
        public WebGenericResponse GetFundAllocationReport(string strRequest, string strOCToken, string strOCTransactionId)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetReportClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            string strFrom = PGData.Field(dFields, ColumnEnum.nAllocFromProductCode);
            string strTo = PGData.Field(dFields, ColumnEnum.nAllocToProductCode);
            IEnumerable<PGTransaction> allocations = Transactions(objClient, "Allocation", dFields, "dd-MMM-yyyy").Where(t =>
                (strFrom == "0" || strFrom == string.Empty || t.ProductId == strFrom) && (strTo == "0" || strTo == string.Empty || t.ToProductId == strTo));
            string[][] arrColumns =
            {
                new string[] { "sRequestId", "Request Id", "System.String", "Default" },
                new string[] { "sRequestDate", "Date", "System.String", "Default" },
                new string[] { "sFromProduct", "Moved From", "System.String", "Auto" },
                new string[] { "sToProduct", "Moved To", "System.String", "Auto" },
                new string[] { "nAmount", "Amount", "System.Double", "Default" },
                new string[] { "sStatus", "Status", "System.String", "Auto" }
            };
            return Report(arrColumns, Latest(allocations, ReadCount(dFields)).Select(t => new object[] { t.Id, Date(t), ProductName(objClient, t.ProductId), ProductName(objClient, t.ToProductId), t.Amount, t.Status }),
                "sRequestId|sRequestDate|sFromProduct|sToProduct|nAmount|sStatus");
        }

        /// <summary>
        /// Withdrawals by dates (dd-MMM-yyyy, empty for any) and status (its first letter, empty
        /// for any), with the "Cancel" column of the cancel link.
        /// </summary>
        public WebGenericResponse GetFundWithdrawReport(string strRequest, string strOCToken, string strOCTransactionId)
        {
            Dictionary<string, string> dFields = PGData.ReadRequest(strRequest);
            PGClient objClient = GetReportClient(dFields);
            if (objClient == null)
                return Respond(false, "Unknown client");
            string strStatus = PGData.Field(dFields, ColumnEnum.sRedeptionStatus);
            IEnumerable<PGTransaction> withdrawals = Transactions(objClient, "Withdrawal", dFields, "dd-MMM-yyyy").Where(t => strStatus == string.Empty || t.Status.StartsWith(strStatus, StringComparison.OrdinalIgnoreCase));
            string[][] arrColumns =
            {
                new string[] { "sRequestId", "Request Id", "System.String", "Default" },
                new string[] { "sRequestDate", "Date", "System.String", "Default" },
                new string[] { "sProductName", "Product", "System.String", "Auto" },
                new string[] { "nAmount", "Amount", "System.Double", "Default" },
                new string[] { "sStatus", "Status", "System.String", "Auto" },
                new string[] { "Cancel", "Cancel", "System.String", "None" }
            };
            return Report(arrColumns, Latest(withdrawals, ReadCount(dFields)).Select(t => new object[] { t.Id, Date(t), ProductName(objClient, t.ProductId), t.Amount, t.Status, "Cancel" }),
                "sRequestId|sRequestDate|sProductName|nAmount|sStatus|Cancel");
        }

        #endregion
    }
}
