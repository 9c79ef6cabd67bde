using System.Collections.Generic;
using System.Linq;

namespace IxtaVel.Common
{
    /// <summary>
    /// The menus of the payment-gateway module: "14" and its four screens.
    /// </summary>
    public static class MenuManager
    {
        private static readonly List<Menu> lstMenus = new List<Menu>()
        {
            new Menu("14", "Payment Gateway", string.Empty),
            new Menu("258", "Transfer Funds", "14"),
            new Menu("259", "Payout", "14"),
            new Menu("260", "Withdrawal", "14"),
            new Menu("261", "Allocation", "14")
        };

        /// <summary>
        /// The menu with the id, or null when there is none.
        /// </summary>
        public static Menu GetMenuEntity(string strMenuId)
        {
            return lstMenus.FirstOrDefault(m => m.MenuId == strMenuId);
        }

        /// <summary>
        /// The child menus of a menu, in their order.
        /// </summary>
        public static List<Menu> GetChildMenuList(string strMenuId)
        {
            return lstMenus.Where(m => m.ParentMenuId == strMenuId).ToList();
        }
    }
}
