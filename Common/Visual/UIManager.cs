using System.Windows;

namespace IxtaVel.Common
{
    /// <summary>
    /// The parts of the client's main page that windows of the modules place themselves on.
    /// </summary>
    public static class UIManager
    {
        /// <summary>
        /// The main page's container; the start of the application sets it.
        /// </summary>
        public static FrameworkElement UIMainContainer { get; set; }
    }
}
