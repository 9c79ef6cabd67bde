using System;
using System.Windows.Controls;
using C1.Silverlight;

namespace IxtaVel.Common
{
    /// <summary>
    /// The window that shows the bank's page when the application runs out of the browser, where
    /// there is no host page to open it.
    /// </summary>
    public class LanteTorAllied : C1Window
    {
        public LanteTorAllied(string strUrl)
        {
            Header = "Transfer Funds";
            WebBrowser objBrowser = new WebBrowser();
            objBrowser.Source = new Uri(strUrl);
            Content = objBrowser;
        }
    }
}
