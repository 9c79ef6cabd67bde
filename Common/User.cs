using System.Collections.Generic;

namespace IxtaVel.Common
{
    /// <summary>
    /// The signed-in session's values. The hosting site signs the user in and the start of the
    /// application fills these before any screen of the module opens.
    /// </summary>
    public static class User
    {
        #region Properties

        public static string UserId { get; set; }
        public static string GroupId { get; set; }
        public static string GroupCode { get; set; }
        public static string UserCode { get; set; }
        public static string ManagerVersion { get; set; }
        public static string ManagerIP { get; set; }
        public static string SITemplateId { get; set; }
        public static string ODINUser { get; set; }
        public static string LoginThruODIN { get; set; }
        public static string UserProduct { get; set; }
        public static string OCToken { get; set; }
        public static string OCTransactionId { get; set; }

        /// <summary>
        /// Market segment ids the user may trade in.
        /// </summary>
        public static List<string> AllowedSegments { get; set; }

        /// <summary>
        /// Product ids the user may use, keyed by id, with the product name as value.
        /// </summary>
        public static Dictionary<string, string> AllowedProductsList { get; set; }

        #endregion

        static User()
        {
            AllowedSegments = new List<string>();
            AllowedProductsList = new Dictionary<string, string>();
        }
    }
}
