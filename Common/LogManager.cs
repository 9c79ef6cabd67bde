using System;
using System.Diagnostics;

namespace IxtaVel.Common
{
    /// <summary>
    /// Writes the errors that the module catches to the debug output.
    /// </summary>
    public static class LogManager
    {
        /// <summary>
        /// Logs an exception with the file and the method that caught it.
        /// </summary>
        public static void WriteErrorLog(string strFileName, string strMethodName, Exception ex)
        {
            Debug.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + strFileName + " " + strMethodName + ": " + ex);
        }
    }
}
