using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// A row of a report grid: the cell values by the columns' ModifiedName.
    /// </summary>
    public class GridDataRow : Dictionary<string, object>
    {
    }
}
