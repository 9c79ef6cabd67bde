using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace PG
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Root page of the application.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
        }
    }
}
