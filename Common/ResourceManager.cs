namespace IxtaVel.Common
{
    /// <summary>
    /// Texts of the screens in the user's culture.
    /// </summary>
    public static class ResourceManager
    {
        /// <summary>
        /// Returns the text for the current culture. The module ships its texts in one culture
        /// only, the one they are written in, so the text comes back as it is.
        /// </summary>
        public static string GetCultureSpecificValues(string strText)
        {
            return strText;
        }
    }
}
