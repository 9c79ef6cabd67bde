using C1.Silverlight.DataGrid;

namespace IxtaVel.Common
{
    /// <summary>
    /// The report grid's column for numeric column "8": a numeric column, filtered and sorted as
    /// one.
    /// </summary>
    public class DataGridCustomNumericColumn : DataGridNumericColumn
    {
    }
}
