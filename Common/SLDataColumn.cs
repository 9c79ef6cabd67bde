using System.Runtime.Serialization;

namespace IxtaVel.Common
{
    /// <summary>
    /// A column of an SLDataTable: its name and the full name of its .NET type.
    /// </summary>
    [DataContract]
    public class SLDataColumn
    {
        [DataMember]
        public string ColumnName { get; set; }

        [DataMember]
        public string FullTypeName { get; set; }
    }
}
