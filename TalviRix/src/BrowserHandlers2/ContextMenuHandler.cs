/*
 * Makes right-clicks in a CefSharp browser show no menu items. OnBeforeContextMenu empties the
 * menu model before display. RunContextMenu then returns false, which lets CefSharp run its own
 * menu from that cleared model. No command is handled here.
 */
namespace BrowserHandlers2
{
    using System;
    using System.Runtime.CompilerServices;

    using CefSharp;
    
    internal class ContextMenuHandler : IContextMenuHandler
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnBeforeContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model)
        {
            // Removing every item at this point is what leaves the menu empty; the Boolean that
            // Clear returns is discarded.
            ClearMenu(model);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean OnContextMenuCommand(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, CefMenuCommand commandId, CefEventFlags eventFlags)
        {
            // False tells CefSharp that this handler did not process the command.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OnContextMenuDismissed(IWebBrowser browserControl, IBrowser browser, IFrame frame)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean RunContextMenu(IWebBrowser browserControl, IBrowser browser, IFrame frame, IContextMenuParams parameters, IMenuModel model, IRunContextMenuCallback callback)
        {
            // False lets CefSharp show its own menu, built from the model that OnBeforeContextMenu
            // has already cleared.
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Boolean ClearMenu(Object model)
        {
            // Casts to IMenuModel, so any other Object throws InvalidCastException; the return
            // value is Clear's own flag.
            return ((IMenuModel)model).Clear();
        }
    }
}
