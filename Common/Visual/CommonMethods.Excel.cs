/*
 * Adds to CommonMethods the export of a C1DataGrid to a SpreadsheetML workbook. GetExcelFile picks
 * the columns and rows, and ExcelRow turns each row's texts into a Row element, writing every cell
 * as a String.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml.Linq;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Common
{
    public static partial class CommonMethods
    {
        /// <summary>
        /// The SpreadsheetML namespace, put on every element and on the ss-prefixed attributes.
        /// </summary>
        private static readonly XNamespace nsSheet = "urn:schemas-microsoft-com:office:spreadsheet";

        /// <summary>
        /// The grid's rows as an Excel XML workbook (one sheet, each cell the text the grid
        /// shows), which Excel opens as a .xls file.
        /// </summary>
        public static XDocument GetExcelFile(bool blIncludeHeader, bool blSelectedRowsOnly, bool blVisibleColumnsOnly, C1DataGrid objGrid)
        {
            // With blVisibleColumnsOnly false, every column is kept, collapsed ones included; with
            // it true, only visible columns are kept, in grid order.
            List<DataGridColumn> lstColumns = objGrid.Columns.Where(c => !blVisibleColumnsOnly || c.Visibility == Visibility.Visible).ToList();
            // The selection, or every row of the grid.
            IEnumerable<DataGridRow> rows = blSelectedRowsOnly ? (IEnumerable<DataGridRow>)objGrid.Selection.SelectedRows : objGrid.Rows;

            XElement objTable = new XElement(nsSheet + "Table");
            if (blIncludeHeader)
                objTable.Add(ExcelRow(lstColumns.Select(c => c.Header == null ? string.Empty : c.Header.ToString())));
            // Only item rows are written, so group and other non-item rows that the grid holds are
            // skipped.
            foreach (DataGridRow row in rows.Where(r => r.Type == DataGridRowType.Item))
                objTable.Add(ExcelRow(lstColumns.Select(c => c.GetCellText(row))));

            // The mso-application processing instruction tells Windows and Excel that the file is
            // an Excel sheet.
            return new XDocument(
                new XProcessingInstruction("mso-application", "progid=\"Excel.Sheet\""),
                new XElement(nsSheet + "Workbook",
                    new XAttribute(XNamespace.Xmlns + "ss", nsSheet),
                    new XElement(nsSheet + "Worksheet", new XAttribute(nsSheet + "Name", "Report"), objTable)));
        }

        private static XElement ExcelRow(IEnumerable<string> cells)
        {
            // A null cell text becomes an empty Data element, so every row has one cell per
            // column.
            return new XElement(nsSheet + "Row", cells.Select(strText =>
                new XElement(nsSheet + "Cell", new XElement(nsSheet + "Data", new XAttribute(nsSheet + "Type", "String"), strText ?? string.Empty))));
        }
    }
}
