/*
 * Opens the transfer screen for a menu id. InvokeMenu uses the passed Menu object, or builds a
 * Menu from MenuManager's entity for the id. Ids "258" to "261" each show the same modal PGView,
 * and any other id opens nothing. Exceptions are logged, and InvokeMenu returns true on every
 * path.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using IxtaVel.Common;
using IxtaVel.PG;

namespace IxtaVel.PG
{
    public class PGMenuManager
    {
        public static bool InvokeMenu(string sMenuId, object[] param, object objMen = null)
        {
            try
            {
                //Getting Menu entity for the sMenuId.
            	Menu mnu = objMen == null ?  new Menu(MenuManager.GetMenuEntity(sMenuId)) : objMen as Menu ;
                switch (sMenuId)
                {
                    case "258":
                        InvokeTransferFund(mnu, param);
                        break;
                    case "259":
                        InvokeTransferFund(mnu, param);
                        break;
                    case "260":
                        InvokeTransferFund(mnu, param);
                        break;
                    case "261":
                        InvokeTransferFund(mnu, param);
                        break;
                    
                }
                return true;
            }
            catch (Exception E)
            {
                LogManager.WriteErrorLog("PGMenuManager.cs", "InvokeMenu", E);
                return true;
            }
        }

        private static void InvokeTransferFund(Menu objMenu, object[] param)
        {
            try
            {
                // The view is sized 950 by 600, centred on the main UI container, and shown
                // modally. Failures are logged here and are not passed back to InvokeMenu.
                PGView objPGView = new PGView(objMenu.MenuId);
                objPGView.Height = 600;
                objPGView.Width = 950;
                objPGView.Position(C1.Silverlight.Anchor.Center, UIManager.UIMainContainer, C1.Silverlight.Anchor.Center);
                objPGView.ShowModal();
            }
            catch (Exception e)
            {
                LogManager.WriteErrorLog("PGMenuManager.cs", "InvokeTransferFund", e);
            }
        }

    }
}
