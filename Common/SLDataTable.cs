using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxtaVel.Common
{
    /// <summary>
    /// A table of an SLDataSet: its columns by name and its rows by row key.
    /// </summary>
    [DataContract]
    public class SLDataTable
    {
        [DataMember]
        public Dictionary<string, SLDataColumn> Columns { get; set; }

        [DataMember]
        public Dictionary<string, SLDataRow> Rows { get; set; }

        public SLDataTable()
        {
            Columns = new Dictionary<string, SLDataColumn>();
            Rows = new Dictionary<string, SLDataRow>();
        }
    }
}
