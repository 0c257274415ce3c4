/*
 * A CefSharp lifespan handler that keeps popups out of the embedded browser. A popup whose target
 * is an absolute http or https URL is handed to the operating system's default handler, and every
 * popup is then cancelled. Close requests follow the default behavior, and the creation and
 * before-close callbacks do nothing.
 */
using TalviRix.Klasy;
using CefSharp;
using System.Windows;

namespace BrowserHandlers
{
    class LifeSpanHandler : ILifeSpanHandler
    {

        #region ILifeSpanHandler Members

        /// <summary>
        /// DoClose
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        /// <returns></returns>
        public bool DoClose(IWebBrowser browserControl, IBrowser browser)
        {

            // Returning false lets CefSharp continue with its default close handling.
            return false;
        }

        public void OnAfterCreated(IWebBrowser browserControl, IBrowser browser)
        {
        }

        /// <summary>
        /// OnBeforeClose
        /// </summary>
        /// <param name="browserControl"></param>
        /// <param name="browser"></param>
        public void OnBeforeClose(IWebBrowser browserControl, IBrowser browser)
        {
        }


        public bool OnBeforePopup(IWebBrowser browserControl,  IBrowser browser,  IFrame frame,  string targetUrl,  string targetFrameName,  WindowOpenDisposition targetDisposition,
            bool userGesture,  IPopupFeatures popupFeatures, IWindowInfo windowInfo,  IBrowserSettings browserSettings,  ref bool noJavascriptAccess,  out IWebBrowser newBrowser)
        {

            System.Uri uri;
            // Relative or malformed URLs and any other scheme, such as file or javascript, are
            // dropped without opening anything.
            if (System.Uri.TryCreate(targetUrl, System.UriKind.Absolute, out uri)
                && (uri.Scheme == System.Uri.UriSchemeHttp || uri.Scheme == System.Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }



            newBrowser = null;


            // Returning true cancels the popup even when the URL was rejected, so no window ever
            // opens inside the app.
            return true;
        }
        #endregion
    }
}
