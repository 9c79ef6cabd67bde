namespace IxtaVel.Common
{
    /// <summary>
    /// A key and its display text, as the lists of the screens bind them.
    /// </summary>
    public class SLDictionary
    {
        public string Key { get; set; }
        public string Value { get; set; }

        public SLDictionary(string strKey, string strValue)
        {
            Key = strKey;
            Value = strValue;
        }
    }
}
