/*
 * A menu entry: its id, its header text and the id of its parent, which is empty for a top-level
 * entry.
 */
namespace IxtaVel.Common
{
    /// <summary>
    /// A menu entry of the trading client.
    /// </summary>
    public class Menu
    {
        public string MenuId { get; set; }
        public string MenuHeader { get; set; }
        public string ParentMenuId { get; set; }

        public Menu(string strMenuId, string strMenuHeader, string strParentMenuId)
        {
            MenuId = strMenuId;
            MenuHeader = strMenuHeader;
            ParentMenuId = strParentMenuId;
        }

        /// <summary>
        /// Copy constructor: builds a new Menu with the same three values.
        /// </summary>
        public Menu(Menu objMenu)
            : this(objMenu.MenuId, objMenu.MenuHeader, objMenu.ParentMenuId)
        {
        }
    }
}
