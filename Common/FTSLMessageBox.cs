using System;
using System.Windows;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// The message box of the module.
    /// </summary>
    public static class FTSLMessageBox
    {
        public static void Show(string strMessage)
        {
            Show(strMessage, string.Empty);
        }

        public static void Show(string strMessage, string strCaption)
        {
            Show(strMessage, strCaption, C1MessageBoxButton.OK, null);
        }

        /// <summary>
        /// Shows the buttons given and calls back with the one the user chose.
        /// </summary>
        public static void Show(string strMessage, string strCaption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            C1MessageBox.Show(strMessage, strCaption, button, callback);
        }
    }
}
