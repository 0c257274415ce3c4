using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using AsystentKonfiguracjaProgramu.Enums;

namespace TalviRix
{
    /// <summary>
    /// Pasek programu jako pasek pulpitu Windows (app bar): okno rezerwuje krawędź głównego ekranu, więc
    /// zmaksymalizowane okna innych programów jej nie zasłaniają. Grubość paska to szerokość (krawędź lewa,
    /// prawa) albo wysokość (górna, dolna) okna.
    /// </summary>
    internal static class AppBarDocker
    {
        private const int ABM_NEW = 0;
        private const int ABM_REMOVE = 1;
        private const int ABM_QUERYPOS = 2;
        private const int ABM_SETPOS = 3;
        private const int ABN_POSCHANGED = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int left, top, right, bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct APPBARDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uCallbackMessage;
            public int uEdge;
            public RECT rc;
            public IntPtr lParam;
        }

        [DllImport("shell32.dll")]
        private static extern IntPtr SHAppBarMessage(int dwMessage, ref APPBARDATA pData);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern int RegisterWindowMessage(string lpString);

        /// <summary>
        /// Zarejestrowany pasek: krawędź, komunikat powiadomień powłoki i odbiorca tych powiadomień.
        /// </summary>
        private sealed class Pasek
        {
            public AppBarEdge Krawedz;
            public int Komunikat;
            public HwndSourceHook Odbiorca;
        }

        private static readonly Dictionary<Window, Pasek> paski = new Dictionary<Window, Pasek>();

        /// <summary>
        /// Dokuje okno przy krawędzi <paramref name="krawedz"/> (AppBarEdge.None zwalnia krawędź). Okno
        /// bez uchwytu (jeszcze niepokazane albo już zamknięte) zostaje bez zmian.
        /// </summary>
        public static void DockWindow(Window okno, AppBarEdge krawedz)
        {
            var zrodlo = PresentationSource.FromVisual(okno) as HwndSource;
            if (zrodlo == null)
                return;

            var dane = NoweDane(zrodlo.Handle);
            Pasek pasek;
            bool zarejestrowany = paski.TryGetValue(okno, out pasek);

            if (krawedz == AppBarEdge.None)
            {
                if (!zarejestrowany)
                    return;
                SHAppBarMessage(ABM_REMOVE, ref dane);
                zrodlo.RemoveHook(pasek.Odbiorca);
                paski.Remove(okno);
                return;
            }

            if (!zarejestrowany)
            {
                pasek = new Pasek { Komunikat = RegisterWindowMessage("AppBarDocker") };
                // Powłoka zgłasza zmianę położenia innych pasków (np. paska zadań): pasek wraca na swoją krawędź.
                pasek.Odbiorca = (IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled) =>
                {
                    if (msg == pasek.Komunikat && wParam.ToInt32() == ABN_POSCHANGED)
                        UstawPolozenie(okno, pasek.Krawedz);
                    return IntPtr.Zero;
                };
                dane.uCallbackMessage = pasek.Komunikat;
                SHAppBarMessage(ABM_NEW, ref dane);
                zrodlo.AddHook(pasek.Odbiorca);
                paski.Add(okno, pasek);
            }

            pasek.Krawedz = krawedz;
            UstawPolozenie(okno, krawedz);
        }

        private static APPBARDATA NoweDane(IntPtr uchwyt)
        {
            return new APPBARDATA { cbSize = Marshal.SizeOf(typeof(APPBARDATA)), hWnd = uchwyt };
        }

        /// <summary>
        /// Rezerwuje pas przy krawędzi (ABM_QUERYPOS, ABM_SETPOS) i przenosi tam okno, gdy wątek okien
        /// skończy bieżącą pracę (wołający ustawia zaraz potem położenie startowe okna, poza ekranem).
        /// </summary>
        private static void UstawPolozenie(Window okno, AppBarEdge krawedz)
        {
            var zrodlo = PresentationSource.FromVisual(okno) as HwndSource;
            if (zrodlo == null)
                return;

            // Okno liczy w jednostkach WPF, powłoka w pikselach ekranu.
            Matrix doPikseli = zrodlo.CompositionTarget.TransformToDevice;
            System.Drawing.Rectangle ekran = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
            int szerokosc = (int)Math.Round(okno.Width * doPikseli.M11);
            int wysokosc = (int)Math.Round(okno.Height * doPikseli.M22);

            var dane = NoweDane(zrodlo.Handle);
            dane.uEdge = (int)krawedz;
            dane.rc = new RECT { left = ekran.Left, top = ekran.Top, right = ekran.Right, bottom = ekran.Bottom };
            SHAppBarMessage(ABM_QUERYPOS, ref dane);
            switch (krawedz)
            {
                case AppBarEdge.Left:
                    dane.rc.right = dane.rc.left + szerokosc;
                    break;
                case AppBarEdge.Right:
                    dane.rc.left = dane.rc.right - szerokosc;
                    break;
                case AppBarEdge.Top:
                    dane.rc.bottom = dane.rc.top + wysokosc;
                    break;
                case AppBarEdge.Bottom:
                    dane.rc.top = dane.rc.bottom - wysokosc;
                    break;
            }
            SHAppBarMessage(ABM_SETPOS, ref dane);

            RECT miejsce = dane.rc;
            okno.Dispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle, new Action(() =>
            {
                okno.Left = miejsce.left / doPikseli.M11;
                okno.Top = miejsce.top / doPikseli.M22;
                okno.Width = (miejsce.right - miejsce.left) / doPikseli.M11;
                okno.Height = (miejsce.bottom - miejsce.top) / doPikseli.M22;
            }));
        }
    }
}
