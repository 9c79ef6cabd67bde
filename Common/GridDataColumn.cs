using System;
using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// A column of a report grid.
    /// </summary>
    public class GridDataColumn
    {
        /// <summary>
        /// The column id that the service sends.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// The header text.
        /// </summary>
        public string ActualName { get; set; }

        /// <summary>
        /// The name of the property that the grid binds, built from the id.
        /// </summary>
        public string ModifiedName { get; set; }

        public bool Filterable { get; set; }
        public bool Sortable { get; set; }
        public Type DataType { get; set; }
        public FilterType FilterType { get; set; }
        public Visibility Visible { get; set; }

        public GridDataColumn()
        {
            Visible = Visibility.Visible;
        }

        public GridDataColumn(string strID, string strActualName, string strModifiedName, bool blFilterable, Visibility visible, bool blSortable)
        {
            ID = strID;
            ActualName = strActualName;
            ModifiedName = strModifiedName;
            Filterable = blFilterable;
            Visible = visible;
            Sortable = blSortable;
        }
    }
}
