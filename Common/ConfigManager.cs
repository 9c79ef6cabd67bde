using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// Settings of the module and the texts of its messages, keyed by message code.
    /// </summary>
    public static class ConfigManager
    {
        #region Settings

        /// <summary>
        /// Number of transactions the mini reports show.
        /// </summary>
        public static string PG_MiniReport_Page_Count = "10";

        /// <summary>
        /// "ON" shows the list of banks that the gateway supports on the transfer screen.
        /// </summary>
        public static string PG_Display_Supported_Banks_List = "ON";

        /// <summary>
        /// "ON" shows the supported banks as logos, anything else as names.
        /// </summary>
        public static string PG_Display_Supported_Banks_Logo = "OFF";

        /// <summary>
        /// "ON" shows the smart order routing columns (424 and 5000) of the report grid.
        /// </summary>
        public static string CONST_SOR_ALLOWED = "OFF";

        /// <summary>
        /// The shared secret that CommonMethods.Encrypt derives the request key from; the PG
        /// service holds the same setting to read the requests.
        /// </summary>
        public static string PG_Request_Key = "PG-Request-Key-2012";

        /// <summary>
        /// The salt of that key derivation, shared the same way.
        /// </summary>
        public static string PG_Request_Salt = "IxtaVel.PG.Request";

        /// <summary>
        /// Manager versions of the integrated 10.x line, which name the product types intraday and
        /// carry forward.
        /// </summary>
        public static Dictionary<string, string> MANAGER_VERSION_INTEGRATED_10X_LIST = new Dictionary<string, string>()
        {
            { "10.0.0.0", "10.0.0.0" },
            { "10.1.0.0", "10.1.0.0" }
        };

        #endregion

        #region Messages

        public static Dictionary<string, string> dMsgMaster = new Dictionary<string, string>()
        {
            { "NNSL326", "Please select the Product" },
            { "NNSL327", "Please select the Bank" },
            { "NNSL328", "Please enter a valid Amount" },
            { "NNSL329", "Please select the Hold Expiry Date" },
            { "NNSL330", "Hold Expiry Date cannot be earlier than today" },
            { "NNSL331", "Hold Expiry Date cannot be later than {0} days from today" },
            { "NNSL332", "Please select the Bank Account" },
            { "NNSL333", "Amount must be greater than the minimum amount of the selected bank" },
            { "NNSL334", "The selected Bank Account has no customer id registered" },
            { "NNSL335", "No bank account is registered for the selected bank" },
            { "NNSL336", "Release amount cannot be greater than the amount on hold" },
            { "NNSL337", "Amount cannot be negative" },
            { "NNSL338", "Amount cannot be zero" },
            { "NNSL339", "Amount cannot be greater than 1,00,00,000" }
        };

        #endregion
    }
}
