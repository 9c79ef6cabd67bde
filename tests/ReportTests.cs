using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class ReportTests
    {
        [Fact]
        public void RecentTransfersComeAsGridColumnsAndBindableObjects()
        {
            Session.SignIn();
            // As FundsTransferReport loads the recent transfers: "0" dates, status 0, no bank.
            ReportEventArgs report = Session.Report(r => r.GetFundsReport(string.Empty, 10, true, "0", "0", 0, string.Empty), (r, h) => r.GetFundsReportCompleted += h);

            List<GridDataColumn> columns = report.BindableDataColumns;
            // RowIndentifier and IsLoadingCompleted follow the data columns; both are hidden,
            // along with nProductId.
            Assert.Equal(new[] { "sTransactionId", "sTransactionDate", "nProductId", "sProductName", "sBankName", "nAmount", "sStatus", "RowIndentifier", "IsLoadingCompleted" }, columns.Select(c => c.ID));
            Assert.Equal(new[] { "nProductId", "RowIndentifier", "IsLoadingCompleted" }, columns.Where(c => c.Visible == Visibility.Collapsed).Select(c => c.ID));
            Assert.Equal(typeof(double), columns.Single(c => c.ID == "nAmount").DataType);
            Assert.Equal(FilterType.Auto, columns.Single(c => c.ID == "sBankName").FilterType);

            // The TBData items are of a type known only at run time, so their fields are read by
            // reflection, under the column name with a leading underscore.
            List<object> items = report.BindableDataSources["TBData"].Cast<object>().ToList();
            // The newest transfer comes first: T0903 is listed before T0901.
            Assert.Equal(new[] { "T0903", "T0901" }, items.Select(i => i.GetType().GetProperty("_sTransactionId").GetValue(i, null)));
            Func<string, object> newest = strName => items[0].GetType().GetProperty(strName).GetValue(items[0], null);
            Assert.Equal("ING Vysya Bank", newest("_sBankName"));
            Assert.Equal(7500.0, newest("_nAmount"));
            // Every row gets a Guid identifier and an IsLoadingCompleted value of "0".
            Assert.IsType<Guid>(newest("RowIndentifier"));
            Assert.Equal("0", newest("IsLoadingCompleted"));
        }

        [Fact]
        public void OverlappingReportsEachGetTheirOwnRowsAndColumns()
        {
            Session.SignIn();
            // As a report screen searches again while the rows of its last search are still being
            // bound: each reply comes while the ones before it are held at DataSourceCreator.
            Reports objReports = new Reports();
            List<ReportEventArgs> lstFunds = new List<ReportEventArgs>();
            ReportEventArgs objPayout = null;
            // Replies come in on other threads, so the funds list is locked whenever it is
            // touched.
            objReports.GetFundsReportCompleted += (sender, e) => { lock (lstFunds) lstFunds.Add(e); };
            objReports.GetPayoutReportCompleted += (sender, e) => objPayout = e;
            lock (typeof(DataSourceCreator))
            {
                foreach (Action request in new Action[] { () => objReports.GetFundsReport("1", 0, true, "0", "0", 2, string.Empty),
                    () => objReports.GetFundsReport("2", 0, true, "0", "0", 2, string.Empty), () => objReports.GetPayoutReport(string.Empty, 10) })
                {
                    // ReportsDataTable changes when a reply reaches Reports. Waiting for that
                    // before sending the next request means all three replies arrive while the
                    // lock still holds them back.
                    GridDataTable objBefore = objReports.ReportsDataTable;
                    request();
                    Session.WaitUntil(() => objReports.ReportsDataTable != objBefore);
                }
            }
            // Once the lock is released, the held completions run. The test waits for both funds
            // replies and the payout reply.
            Session.WaitUntil(() => { lock (lstFunds) return lstFunds.Count == 2 && objPayout != null; });

            // Each funds reply must hold rows of only its own product, 1 or 2. The order of
            // arrival is not fixed, hence the sort.
            Assert.Equal(new[] { "1", "2" }, lstFunds.Select(r => string.Join(",", r.BindableGridDataTable.lstGridDataRows.Select(row => row["_nProductId"]).Distinct())).OrderBy(p => p));
            Assert.All(lstFunds, r => Assert.Equal("sTransactionId", r.BindableDataColumns[0].ID));
            Assert.Equal("sRequestId", objPayout.BindableDataColumns[0].ID);
        }

        [Fact]
        public void FormattedGridDataSetTakesColumnsFromMetadataAndShowsAssignedOnes()
        {
            // Table 0 holds the data, table 1 the metadata rows keyed by sColumnId, and table 2
            // the ids of the assigned columns.
            SLDataSet slds = new SLDataSet();
            SLDataTable data = new SLDataTable();
            data.Columns["11"] = new SLDataColumn { ColumnName = "11", FullTypeName = "System.String" };
            data.Columns["Cancel"] = new SLDataColumn { ColumnName = "Cancel", FullTypeName = "System.String" };
            data.Rows["0"] = new SLDataRow { { "11", "1" }, { "Cancel", "Cancel" } };
            SLDataTable meta = new SLDataTable();
            meta.Rows["0"] = new SLDataRow { { "sColumnId", "11" }, { "sColumnName", "Buy/Sell" }, { "cFullTypeName", "System.String" }, { "cFilterType", "Auto" } };
            SLDataTable assigned = new SLDataTable();
            assigned.Rows["0"] = new SLDataRow { { "AssignedColumns", "11" } };
            slds.Tables["0"] = data;
            slds.Tables["1"] = meta;
            slds.Tables["2"] = assigned;

            GridDataTable table = Reports.GenerateFormattedGridDataSet(slds, false);

            // Column 11 takes its display name and filter from the metadata and is visible because
            // it is assigned. Its value 1 is converted to B, as in FormattingTests.
            GridDataColumn side = table.lstGridDataColumns.Single(c => c.ID == "11");
            Assert.Equal("Buy/Sell", side.ActualName);
            Assert.Equal(FilterType.Auto, side.FilterType);
            Assert.Equal(Visibility.Visible, side.Visible);
            // Cancel has neither metadata nor an assignment, so it is collapsed; its value passes
            // through unchanged.
            Assert.Equal(Visibility.Collapsed, table.lstGridDataColumns.Single(c => c.ID == "Cancel").Visible);
            Assert.Equal("B", table.lstGridDataRows[0]["_11"]);
            Assert.Equal("Cancel", table.lstGridDataRows[0]["_Cancel"]);
        }
    }
}
