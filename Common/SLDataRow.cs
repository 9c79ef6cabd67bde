using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxtaVel.Common
{
    /// <summary>
    /// A row of an SLDataTable: its values by column name.
    /// </summary>
    [CollectionDataContract(ItemName = "Cell", KeyName = "Column", ValueName = "Value")]
    public class SLDataRow : Dictionary<string, object>
    {
    }
}
