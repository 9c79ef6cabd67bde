using System.Linq;
using IxtaVel.Common;
using IxtaVel.PG;
using Xunit;

namespace PG.Tests
{
    public class ReportTests
    {
        [Fact]
        public void FormattedGridDataSetTakesColumnsFromMetadataAndShowsAssignedOnes()
        {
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

            GridDataColumn side = table.lstGridDataColumns.Single(c => c.ID == "11");
            Assert.Equal("Buy/Sell", side.ActualName);
            Assert.Equal(FilterType.Auto, side.FilterType);
            Assert.Equal(System.Windows.Visibility.Visible, side.Visible);
            Assert.Equal(System.Windows.Visibility.Collapsed, table.lstGridDataColumns.Single(c => c.ID == "Cancel").Visible);
            Assert.Equal("B", table.lstGridDataRows[0]["_11"]);
            Assert.Equal("Cancel", table.lstGridDataRows[0]["_Cancel"]);
        }
    }
}
