using System;
using System.Collections.Generic;
using System.Linq;
using C1.Silverlight.DataGrid;

namespace IxtaVel.Common
{
    /// <summary>
    /// Fills the pick lists of the report grid's column filters.
    /// </summary>
    public static class ReportFilterHelper
    {
        /// <summary>
        /// The distinct values of the column in its grid's data, in the order first met: Key is
        /// the text the list shows and Value the value the filter compares.
        /// </summary>
        public static List<KeyValuePair<string, object>> AutoFilter(DataGridColumn objColumn)
        {
            List<KeyValuePair<string, object>> lstValues = new List<KeyValuePair<string, object>>();
            foreach (object objItem in objColumn.DataGrid.ItemsSource)
            {
                object objValue = objItem.GetType().GetProperty(objColumn.FilterMemberPath).GetValue(objItem, null);
                if (!lstValues.Any(kv => object.Equals(kv.Value, objValue)))
                    lstValues.Add(new KeyValuePair<string, object>(Convert.ToString(objValue), objValue));
            }
            return lstValues;
        }
    }
}
