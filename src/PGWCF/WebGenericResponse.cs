#pragma warning disable 1591

namespace IxtaVel.PG.PGWCF {
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebGenericResponse", Namespace="http://schemas.datacontract.org/2004/07/IxtaVel.PG.Service")]
    public partial class WebGenericResponse : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> ResponseDictionary { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IxtaVel.Common.SLDataSet ResponseSLDataSet { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ResponseStatus { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ResponseString { get; set; }
    }
}

#pragma warning restore 1591
