using BrowserHandlers;
using BrowserHandlers2;
using CefSharp;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Obsługi przeglądarki Chromium, które program daje przeglądarkom reklam i okien (zastępnik
    /// stubs/CefSharp): menu kontekstowe puste, okienka stron anulowane.
    /// </summary>
    public class ObslugiPrzegladarkiTests
    {
        private class Menu : IMenuModel
        {
            public int Czyszczenia;

            public bool Clear()
            {
                Czyszczenia++;
                return true;
            }
        }

        [Fact]
        public void MenuKontekstoweCzyszczone_OkienkaAnulowane()
        {
            var menu = new Menu();
            new ContextMenuHandler().OnBeforeContextMenu(null, null, null, null, menu);
            Assert.Equal(1, menu.Czyszczenia);

            // Adres spoza http i https: okienko anulowane bez otwierania przeglądarki systemu.
            bool bezJavascriptu = false;
            IWebBrowser nowa;
            Assert.True(new LifeSpanHandler().OnBeforePopup(null, null, null, "javascript:void(0)", null, default(WindowOpenDisposition), true, null, null, null, ref bezJavascriptu, out nowa));
            Assert.Null(nowa);
        }
    }
}
