/*
 * A dimmed overlay holding an indeterminate progress bar that starts collapsed. Show and Hide only
 * switch its Visibility.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace IxtaVel.Common
{
    /// <summary>
    /// A busy indicator laid over a screen while it waits for the service.
    /// </summary>
    public class FTSLProgressBar : UserControl
    {
        public FTSLProgressBar()
        {
            Grid objOverlay = new Grid();
            // An alpha of 0x60 is 96 of 255, about 38% opaque black, so the screen stays visible
            // but dimmed.
            objOverlay.Background = new SolidColorBrush(Color.FromArgb(0x60, 0, 0, 0));
            ProgressBar objBar = new ProgressBar();
            objBar.IsIndeterminate = true;
            objBar.Width = 200;
            objBar.Height = 16;
            objOverlay.Children.Add(objBar);
            Content = objOverlay;
            // Hidden until Show is called.
            Visibility = Visibility.Collapsed;
        }

        public void Show()
        {
            Visibility = Visibility.Visible;
        }

        public void Hide()
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
