/*
 * Fits a WPF window to the working area of the screen it is on, but only when the window is taller
 * than that area. CenterOnScreen finds the screen from the window's native handle, and the small
 * helpers cast their object arguments and read or set one property each.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;

namespace WindowCentering
{
    internal abstract class WindowCenterHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CenterOnScreen(Window window) //SkalujOknoNaWysoskoscEkranu
        {
            // WorkingArea excludes the taskbar and docked toolbars, so the limit is the usable
            // height, not the full screen height.
            System.Drawing.Rectangle workingArea = ((Screen) GetScreenFromHandle(new WindowInteropHelper(window).Handle)).WorkingArea;
            double height = workingArea.Height;
            double width = workingArea.Width;

            // Example: with a working area 1040 high, a window of 900 is left untouched, while a
            // window of 1200 gets its top pinned to the working area and its height cut to 1040.
            if (!(GetActualHeight(window) > height))
                return;

            SetTop(window, workingArea.Top);
            // Centres horizontally on the working-area width, e.g. width 1920 and window 800 gives
            // Left 560 past the working-area's left edge.
            window.Left = workingArea.Left + (width - window.ActualWidth) / 2;
            SetHeight(window, height);
            // Switches off content-based sizing so the explicit height set above is kept.
            window.SizeToContent = SizeToContent.Manual;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScreenFromHandle(IntPtr handle) //Screen.FromHandle
        {
            return Screen.FromHandle(handle);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetActualHeight(object element) //get_ActualHeight
        {
            return ((FrameworkElement) element).ActualHeight;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTop(object window, double top) //Window_set_Top
        {
            ((Window) window).Top = top;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object element, double height) //set_Height
        {
            ((FrameworkElement) element).Height = height;
        }
    }
}
