using System.Windows.Controls;

namespace IxtaVel.Common
{
    /// <summary>
    /// The base of the module's screens: a UserControl that names the control to focus first.
    /// </summary>
    public class FTUserControl : UserControl
    {
        public Control DefaultFocusElement { get; set; }
    }
}
