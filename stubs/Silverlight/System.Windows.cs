// Stand-in for the Silverlight 5 members of System.Windows that the logic layer calls, for the
// build here (net48 under Mono), where Silverlight does not run. Called members only; what the
// browser would show is written to standard output.
using System;
using System.Globalization;

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public enum MessageBoxResult
    {
        OK
    }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            Console.WriteLine("MessageBox: " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }

    public class UIElement
    {
    }

    public class FrameworkElement : UIElement
    {
        public double Height { get; set; }
        public double Width { get; set; }

        /// <summary>
        /// Set by whoever lays the element out; nothing lays out here.
        /// </summary>
        public double ActualHeight { get; set; }
        public double ActualWidth { get; set; }
    }

    /// <summary>
    /// The plug-in's host: Source is the address of the XAP the page loaded.
    /// </summary>
    public class SilverlightHost
    {
        public Uri Source { get; set; }
    }

    public class Application
    {
        public static Application Current { get; private set; }

        public Application()
        {
            Host = new SilverlightHost();
            Current = this;
        }

        public SilverlightHost Host { get; private set; }
        public bool IsRunningOutOfBrowser { get; set; }
        public UIElement RootVisual { get; set; }
    }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
    }
}

namespace System.Windows.Controls
{
    public class ContentControl : FrameworkElement
    {
        public object Content { get; set; }
    }

    public class Grid : FrameworkElement
    {
    }

    /// <summary>
    /// The browser control of an out-of-browser application: the page it opens is written out.
    /// </summary>
    public class WebBrowser : FrameworkElement
    {
        private Uri objSource;

        public Uri Source
        {
            get { return objSource; }
            set
            {
                objSource = value;
                Console.WriteLine("WebBrowser: " + value);
            }
        }
    }
}

namespace System.Windows.Browser
{
    public class HtmlWindow
    {
        /// <summary>
        /// Calls a script function of the hosting page; here the call is written out.
        /// </summary>
        public object Invoke(string name, params object[] args)
        {
            Console.WriteLine("HtmlPage.Window.Invoke: " + name + "(" + string.Join(", ", args) + ")");
            return null;
        }
    }

    public static class HtmlPage
    {
        private static readonly HtmlWindow objWindow = new HtmlWindow();

        public static HtmlWindow Window
        {
            get { return objWindow; }
        }
    }
}

namespace System.Windows.Ink
{
}

namespace System.Windows.Input
{
}

namespace System.Windows.Documents
{
}

namespace System.Windows.Media.Animation
{
}
