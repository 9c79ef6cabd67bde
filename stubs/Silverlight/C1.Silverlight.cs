// Stand-in for the ComponentOne Silverlight members (C1.Silverlight) that the logic layer calls,
// for the build here (net48 under Mono). Called members only; what a window or message box would
// show is written to standard output.
using System;
using System.Windows;
using System.Windows.Controls;

namespace C1.Silverlight
{
    public enum Anchor
    {
        Center
    }

    public enum C1MessageBoxButton
    {
        OK
    }

    public static class C1MessageBox
    {
        /// <summary>
        /// Writes the message out. Nobody answers here, so the callback is not called.
        /// </summary>
        public static void Show(string message, string caption, C1MessageBoxButton button, Action<MessageBoxResult> callback)
        {
            Console.WriteLine("C1MessageBox [" + caption + "]: " + message);
        }
    }

    public class C1Window : ContentControl
    {
        public object Header { get; set; }

        public void Position(Anchor anchor, FrameworkElement relativeTo, Anchor relativeAnchor)
        {
        }

        public void ShowModal()
        {
            Console.WriteLine("C1Window: " + Header);
        }
    }
}

namespace C1.Silverlight.RichTextBox
{
}

namespace C1.Silverlight.RichTextBox.Documents
{
}

// The application's own namespace, which only the Silverlight build holds.
namespace PG
{
}
