using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// The columns and rows that a report grid shows.
    /// </summary>
    public class GridDataTable
    {
        public List<GridDataColumn> lstGridDataColumns = new List<GridDataColumn>();
        public List<GridDataRow> lstGridDataRows = new List<GridDataRow>();
    }
}
