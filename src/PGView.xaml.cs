/*
 * Builds a tabbed window from the child menu entries of menu "14". Each entry becomes a
 * RadioButton tagged with its menu id, and checking one swaps the content panel to the matching
 * view. Each view is created when its tab is first checked and kept for reuse, so switching back
 * shows the same instance with its state. The constructor builds the tabs before selecting the one
 * whose tag equals menuId, so that selection raises Checked and loads the first view.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;
using C1.Silverlight;
using IxtaVel.Common;
using System.Windows.Resources;

using GalaSoft.MvvmLight.Messaging;

namespace IxtaVel.PG
{
    public partial class PGView : C1.Silverlight.C1Window
    {

        /// <summary>
        /// Cached tab views. Each stays null until its tab is first checked, and is reused after
        /// that.
        /// </summary>
        TransferView transferView;
        AllocationView allocationView;
        PayoutView payoutView;
        WithdrawalView withdrawalView;

        public PGView(string menuId)
        {
            InitializeComponent();
            LoadTabs();
            // The window header comes from the entity of the same menu id whose children form the
            // tabs.
            Menu menu = MenuManager.GetMenuEntity("14");
            this.Header = menu.MenuHeader;

            if (tabPanel.Children.Any())
            {
                // The Tag holds the menu id as an object, so both sides are compared as strings.
                // Setting IsChecked raises Checked, which puts the matching view into the content
                // panel.
                RadioButton selectedTab = tabPanel.Children.OfType<RadioButton>().FirstOrDefault(submenu => submenu.Tag.ToString() == menuId);
                selectedTab.IsChecked = true;
            }
        }

        void LoadTabs()
        {
            List<Menu> tabMenulist = MenuManager.GetChildMenuList("14");
            // The panel is cleared only when there are child entries, so an empty list leaves any
            // existing children in place.
            if (tabMenulist.Any())
            {
                tabPanel.Children.Clear();
                RadioButton objTabButton = null;
                foreach (Menu submenu in tabMenulist)
                {

                    objTabButton = new RadioButton();
                    objTabButton.Tag = submenu.MenuId;
                    objTabButton.DataContext = submenu;
                    // Resources are looked up by key, and the "as" casts yield null if the
                    // resource is missing or of another type.
                    objTabButton.Style = Application.Current.Resources["FT-RadioTab"] as Style;
                    objTabButton.Foreground = Application.Current.Resources["ForeWhite"] as System.Windows.Media.Brush;
                    tabPanel.Children.Add(objTabButton);
                    // The handler is attached after the button is added, and no button is checked
                    // during the build, so no view loads until the constructor selects one.
                    objTabButton.Checked += new RoutedEventHandler(objTabButton_Checked);
                }
            }
        }

        void objTabButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton objClickedButton = sender as RadioButton;
            // Cleared before each add: a cached view that was shown earlier must be taken out of
            // the panel before it can be added again. A tag matching no case leaves the panel
            // empty.
            tabContentPanel.Children.Clear();
            switch (objClickedButton.Tag.ToString())
            {
                case "258":
                    if (transferView == null)  transferView = new TransferView();
                    tabContentPanel.Children.Add(transferView);
                    break;
                case "259":
                    if (payoutView == null)  payoutView = new PayoutView();
                    tabContentPanel.Children.Add(payoutView);
                    break;
                case "260":
                    if (withdrawalView == null) withdrawalView = new WithdrawalView();
                    tabContentPanel.Children.Add(withdrawalView);
                    break;
                case "261":
                    if (allocationView == null) allocationView = new AllocationView();
                    tabContentPanel.Children.Add(allocationView);
                    break;

            }
        }

        void OnTransferFundWindowClosing(object sender, CancelEventArgs e)
        {
        }

    }
}
