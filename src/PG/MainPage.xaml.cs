using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.PG;

namespace PG
{
    public partial class MainPage : UserControl
    {
        /// <summary>
        /// Root page of the application. The hosting site signs the user in and passes the
        /// session in the page's init parameters; once loaded, the page opens the module.
        /// </summary>
        public MainPage()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainPage_Loaded);
        }

        void MainPage_Loaded(object sender, RoutedEventArgs e)
        {
            User.UserId = InitParam("UserId");
            User.GroupId = InitParam("GroupId");
            User.GroupCode = InitParam("GroupCode");
            User.UserCode = InitParam("UserCode");
            User.ManagerVersion = InitParam("ManagerVersion");
            User.ManagerIP = InitParam("ManagerIP");
            User.SITemplateId = InitParam("SITemplateId");
            User.ODINUser = InitParam("ODINUser");
            User.LoginThruODIN = InitParam("LoginThruODIN");
            User.UserProduct = InitParam("UserProduct");
            User.OCToken = InitParam("OCToken");
            User.OCTransactionId = InitParam("OCTransactionId");
            // Lists are ';'-separated, since ',' separates the init parameters themselves.
            User.AllowedSegments = InitParam("AllowedSegments").Split(';').ToList();
            User.AllowedProductsList = InitParam("AllowedProducts").Split(';').ToDictionary(p => p, p => p);

            UIManager.UIMainContainer = LayoutRoot;
            PGMenuManager.InvokeMenu("258", null);
        }

        private static string InitParam(string strKey)
        {
            string strValue;
            return Application.Current.Host.InitParams.TryGetValue(strKey, out strValue) ? strValue : string.Empty;
        }
    }
}
