using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Data;
using System.Globalization;
using IxtaVel.Common;
using System.Security;
using System.Security.Permissions;

namespace IxtaVel.PG
{
    /// <summary>
    /// Enables the cancel link only when the bound value's text is exactly "PENDING", compared with
    /// case sensitivity; a null value, before the data has loaded, disables it.
    /// </summary>
    public class CancelLinkIsEnableConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string s = System.Convert.ToString(value);
            if (string.Compare(s, "PENDING") == 0)
                return true;
            else
                return false;
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: nothing is converted back from the view.
            return null;
        }
    }
}
