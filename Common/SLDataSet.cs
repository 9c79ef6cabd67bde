using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IxtaVel.Common
{
    /// <summary>
    /// A set of tables that the PG service sends, keyed "0", "1", "2"...
    /// </summary>
    [DataContract]
    public class SLDataSet
    {
        [DataMember]
        public Dictionary<string, SLDataTable> Tables { get; set; }

        public SLDataSet()
        {
            Tables = new Dictionary<string, SLDataTable>();
        }
    }
}
