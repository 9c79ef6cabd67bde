using System;
using System.Collections.Generic;
using IxtaVel.Common;

namespace IxtaVel.PG
{
    /// <summary>
    /// Class for passing parameters those make up an event if report is loaded
    /// </summary>
    public class ReportEventArgs : EventArgs
    {
        /// <summary>
        /// Report binding to the grid in the form of data sources
        /// Key is data table alias.
        /// </summary>
        public Dictionary<string, System.Collections.IEnumerable> BindableDataSources = new Dictionary<string, System.Collections.IEnumerable>();
        /// <summary>
        /// List of columns providing bindings to the data grid control.
        /// </summary>
        public List<GridDataColumn> BindableDataColumns = new List<GridDataColumn>();
        /// <summary>
        /// PipeSeperatedAssignedColumns something like this "SHR_NAME|SHR_PRICE|YLD_GROSS"
        /// </summary>
        public string PipeSeperatedAssignedColumns = string.Empty;
        /// <summary>
        /// Column Defination of various tables merged togethar. It contain column defination of those columns which will be binded in grid. 
        /// </summary>
        public Dictionary<string, Dictionary<string, SLDataColumn>> ColumnDefinations = new Dictionary<string, Dictionary<string, SLDataColumn>>();
        /// <summary>
        /// Single table form of the report data, alongside the per-alias data sources.
        /// </summary>
        public GridDataTable BindableGridDataTable = new GridDataTable();

        /// <summary>
        /// Rebuilds the dictionaries already created by their field initialisers, so each instance
        /// starts with empty, unshared collections.
        /// </summary>
        public ReportEventArgs()
        {
            BindableDataSources = new Dictionary<string, System.Collections.IEnumerable>();
            ColumnDefinations = new Dictionary<string, Dictionary<string, SLDataColumn>>();
        }
    }
}
