/*
 * Static helpers for a WPF window. They enumerate visual descendants of a given type, check
 * culture names, and swap Polish diacritics for ASCII letters. They also place a popup window next
 * to a main window docked at a screen edge, read the primary screen size, and switch a
 * WebBrowser's underlying browser to silent mode through COM. The two placement methods work the
 * same way. Each takes the last entry of the main window's GetRecentItems, measures that control's
 * offset inside the main window, and compares it with the primary screen working area. That area
 * is given in pixels, so they divide it by the DPI scale factor. The only shared state is a
 * read-only lookup table.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Globalization;
using System.Text;
using System.Drawing;
using System;
using System.Linq;
using System.Reflection;
using AsystentKonfiguracjaProgramu.Enums;
using Point = System.Windows.Point;

namespace TalviRix.Klasy
{
    public abstract class Mechanizmy
    {
        /// <summary>
        /// Maps each of the 18 Polish diacritic letters, 9 upper-case and 9 lower-case, to a single
        /// ASCII letter; it is read only by ToIso.
        /// </summary>
        private static readonly Dictionary<char, string> ZnakiPolskie = new Dictionary<char, string>()
        {
            { 'Ą', "A" },
            { 'Ć', "C" },
            { 'Ę', "E" },
            { 'Ł', "L" },
            { 'Ń', "N" },
            { 'Ó', "O" },
            { 'Ś', "S" },
            { 'Ź', "Z" },
            { 'Ż', "Z" },
            { 'ą', "a" },
            { 'ć', "c" },
            { 'ę', "e" },
            { 'ł', "l" },
            { 'ń', "n" },
            { 'ó', "o" },
            { 'ś', "s" },
            { 'ź', "z" },
            { 'ż', "z" }
        };

        #region Class functions
        /// <summary>
        /// Parse resources like (buttons) inside (UserControl) and return them like
        /// variables accessible from MainWindow class.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="depObj"></param>
        /// <returns></returns>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // A null root yields an empty sequence instead of throwing.
            if (depObj != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    // A match is yielded before its own descendants are searched, so results come
                    // in depth-first pre-order, and controls of type T nested inside another match
                    // are returned too.
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Each level of depth adds a nested iterator, so every yielded element passes
                    // up through all enclosing iterators.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        public static bool SprawdzObecnoscCultureInfo(string nazwa)
        {
            try
            {
                // GetCultureInfo throws for unknown or null names, and any exception is turned
                // into false.
                var kultura = CultureInfo.GetCultureInfo(nazwa);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static string ToIso(string tekst)
        {
            string wynik = string.Empty;
            // Picks a strategy by comparing the 18 table entries with the text length. Text
            // shorter than 18 characters is scanned character by character; longer text gets one
            // Replace pass per entry. Both give the same mapping, for example "Łódź" becomes
            // "Lodz". An empty string returns empty, and null text throws on Length.
            if (ZnakiPolskie.Keys.Count > tekst.Length)
            {
                StringBuilder newString = new StringBuilder();
                char ch;
                for (var i = 0; i < tekst.Length; i++)
                {
                    ch = tekst[i];
                    if (ZnakiPolskie.ContainsKey(ch))
                    {
                        newString.Append(ZnakiPolskie[ch]);
                        wynik = newString.ToString();
                    }
                    else
                        newString.Append(ch);
                    wynik = newString.ToString();
                }
            }
            else
            {
                // Each pass works on the previous pass's output, because tekst is reassigned, so
                // after all 18 passes every mapped letter has been replaced.
                foreach (KeyValuePair<char, string> shit in ZnakiPolskie)
                {
                    wynik = tekst.Replace(shit.Key.ToString(), shit.Value.ToString());
                    tekst = wynik;
                }
            }

            return wynik;
        }

        /// <summary>
        /// Liczy najelpsze położenie menu w pionie na ekranie
        /// </summary>
        /// <param name="okno"></param>
        /// <param name="oknoGlowne"></param>
        /// <returns></returns>
        public static double LiczTopOkna(Window okno, OknoGlowne oknoGlowne, AppBarEdge polozenieMenu, double przesuniecie)
        {
            // WorkingArea is in physical pixels and excludes the taskbar; dividing by M22 below
            // turns it into WPF units, for example 1080 px at 150% scaling gives 720.
            Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;
            // FromVisual returns null for a window that is not yet shown, so the main window must
            // be displayed before this is called.
            var dpiscalex =
                PresentationSource
                    .FromVisual(oknoGlowne)
                    .CompositionTarget
                    .TransformToDevice.M22;

            double top = 0;
            double offset = 0;
            double heightControl = 0;
            double korekta = 0;
            // Without recent items, offset, heightControl and korekta all stay 0, so for the Left
            // and Right edges the popup's top lines up with the main window's top.
            if (oknoGlowne.GetRecentItems().Any())
            {
                var targetControl = oknoGlowne.GetRecentItems()[oknoGlowne.GetRecentItems().Count - 1].GetControl();
                offset = TargetControlOnY(targetControl, oknoGlowne);
                // For these named areas the popup is aligned at the control's top edge instead of
                // being shifted by half its own height.
                if (targetControl.Name == "ObszarObrazu"
                    || targetControl.Name == "ObszarPaneluMenuGlownego"
                    || targetControl.Name == "ObszarPaneluMenuBoczne"
                    || targetControl.Name == "MenuBoczne")
                    heightControl = 0;
                else
                    heightControl = okno.ActualHeight / 2 - targetControl.ActualHeight;

                if (heightControl * 2 > okno.ActualHeight)
                    heightControl = 0;

                // Free space below the popup's bottom; example: area 720, offset 500, popup 300,
                // heightControl 50 gives 720 − 800 + 50 = −30, moving the popup up 30. Positive
                // values are cut to 0, so the popup only ever moves up.
                korekta = workingArea.Height / dpiscalex - (offset + okno.ActualHeight) + heightControl;
                if (korekta > 0)
                    korekta = 0;
            }

            // Top edge puts the popup directly below the main window, Bottom directly above it,
            // and Left and Right next to the chosen control.
            switch (polozenieMenu)
            {
                case AppBarEdge.Left:
                    top = oknoGlowne.Top + offset - heightControl + korekta;
                    break;
                case AppBarEdge.Top:
                    top = oknoGlowne.Top + oknoGlowne.Height;
                    break;
                case AppBarEdge.Right:
                    top = oknoGlowne.Top + offset - heightControl + korekta;
                    break;
                case AppBarEdge.Bottom:
                    top = oknoGlowne.Top - okno.ActualHeight;
                    break;

                default:
                    top = 0;
                    break;
            }

            return top;
        }

        /// <summary>
        /// Liczy najelpsze położenie menu w poziomie na ekranie
        /// </summary>
        /// <param name="okno"></param>
        /// <param name="oknoGlowne"></param>
        /// <returns></returns>
        public static double LiczLeftOkna(Window okno, OknoGlowne oknoGlowne, AppBarEdge polozenieMenu)
        {
            Rectangle workingArea = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;

            var dpiscalex = 
                PresentationSource
                .FromVisual(oknoGlowne)
                .CompositionTarget
                .TransformToDevice.M11;
            double left = 0;
            double offset = 0;
            double widthControl = 0;
            double korekta = 0;
            if (oknoGlowne.GetRecentItems().Any())
            {
                var targetControl = oknoGlowne.GetRecentItems()[oknoGlowne.GetRecentItems().Count - 1].GetControl();
                offset = TargetControl(targetControl, oknoGlowne);
                if (offset < 0)
                    offset = 0;

                // A control wider than half the popup does not count in the centring.
                widthControl = targetControl.ActualWidth;
                if (widthControl * 2 > okno.ActualWidth)
                    widthControl = 0;

                // Negative when the popup would run past the right edge of the working area, and
                // it then shifts the popup left by that amount.
                korekta = workingArea.Width / dpiscalex - offset - widthControl / 2 + 386 - okno.ActualWidth;
                if (korekta > 0)
                    korekta = 0;

                // Applied after korekta, so the screen correction above still used the control's
                // real width.
                if (targetControl.Name == "ObszarObrazu" || targetControl.Name == "ObszarPaneluMenuGlownego")
                    widthControl = 772;
                // For these controls, widthControl / 2 − 386 in the formula below becomes 0 and
                // korekta replaces the screen correction. The result is left = main Left + offset
                // + control width − popup width, which right-aligns the popup with the control.
                if (targetControl.Name == "Menu" || targetControl.Name == "Operacje")
                {
                    widthControl = 772;
                    korekta = targetControl.ActualWidth - okno.ActualWidth;
                }
            }

            // Left edge puts the popup to the right of the main window and Right to its left; Top
            // and Bottom align it horizontally with the control. Other values leave left at 0.
            switch (polozenieMenu)
            {
                case AppBarEdge.Left:
                    left = oknoGlowne.Left + oknoGlowne.ActualWidth;
                    break;
                case AppBarEdge.Right:
                    left = oknoGlowne.Left - okno.ActualWidth;
                    break;
                case AppBarEdge.Top:
                    left = oknoGlowne.Left + offset + widthControl / 2 - 386 + korekta;
                    break;
                case AppBarEdge.Bottom:
                    left = oknoGlowne.Left + offset + widthControl / 2 - 386 + korekta;
                    break;
                default:

                    break;
            }
            
            // Negative positions are clamped to 0, so the popup never starts left of x = 0.
            if(left<0)
            {
                left = 0;
            }

            return left;
        }
        private static double TargetControl(Control control, Window window)
        {
            // Position of the control's top-left corner in the window's coordinate space.
            return control.TranslatePoint(new Point(0,0), window).X;
        }

        private static double TargetControlOnY(Control control, Window window)
        {
            return control.TranslatePoint(new Point(0, 0), window).Y;
        }

        /// <summary>
        /// Pobiera rozdzielczość
        /// </summary>
        public static double PobierzRozdzielczoscSzerokosc()
        {
            // Unlike the WorkingArea used above, SystemParameters reports device-independent
            // units, not pixels.
            return SystemParameters.PrimaryScreenWidth;
        }

        public static double PobierzRozdzielczoscWysokosc()
        {
            return SystemParameters.PrimaryScreenHeight;
        }

        /// <summary>
        /// COM service-provider interface with its one method. PreserveSig makes QueryService
        /// return the HRESULT instead of throwing, and the result comes back as an IDispatch
        /// object.
        /// </summary>
        [ComImport]
        [Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        interface IOleServiceProvider
        {
            [PreserveSig]
            int QueryService([In] ref Guid guidService, [In] ref Guid riid, [MarshalAs(UnmanagedType.IDispatch)] out object ppvObject);
        }

        public static void SetSilent(WebBrowser browser, bool silent)
        {
            if (browser == null)
                throw new ArgumentNullException("browser");

            // get an IWebBrowser2 from the document
            IOleServiceProvider sp = browser.Document as IOleServiceProvider;
            // When Document is not such a provider, including when no document is loaded, the
            // method does nothing, so it should be called after a page has loaded.
            if (sp != null)
            {
                Guid IID_IWebBrowserApp = new Guid("0002DF05-0000-0000-C000-000000000046");
                Guid IID_IWebBrowser2 = new Guid("D30C1661-CDAF-11d0-8A3E-00C04FC9E26E");

                object webBrowser;
                // The returned HRESULT is ignored; success is judged only by whether webBrowser
                // was filled.
                sp.QueryService(ref IID_IWebBrowserApp, ref IID_IWebBrowser2, out webBrowser);
                if (webBrowser != null)
                {
                    // Sets the Silent property through a late-bound IDispatch property put; when
                    // true, the browser suppresses its dialog boxes such as script error prompts.
                    webBrowser.GetType().InvokeMember("Silent", BindingFlags.Instance | BindingFlags.Public | BindingFlags.PutDispProperty, null, webBrowser, new object[] { silent });
                }
            }
        }

        #endregion
    }
}
