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
        internal static void CenterOnScreen(Window d) //SkalujOknoNaWysoskoscEkranu
        {
            // The screen is chosen from the window handle, so the window must already have one
            // when this runs.
            System.Drawing.Rectangle x = ((Screen) GetScreenFromHandle(new WindowInteropHelper(d).Handle)).WorkingArea;
            double e = x.Height;
            double y = x.Width;

            // Nothing changes unless the window is taller than the screen's working area, which
            // excludes the taskbar; a window that fits keeps its position and size.
            if (!(GetActualHeight(d) > e))
                return;

            SetTop(d, x.Top);
            // Centres horizontally on the working-area width, e.g. width 1920 and window 800 gives
            // Left 560 past the working-area's left edge.
            d.Left = x.Left + (y - d.ActualWidth) / 2;
            SetHeight(d, e);
            // Manual sizing stops SizeToContent from growing the window back past the height just
            // set.
            d.SizeToContent = SizeToContent.Manual;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetScreenFromHandle(IntPtr d) //Screen.FromHandle
        {
            return Screen.FromHandle(d);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetActualHeight(object d) //get_ActualHeight
        {
            return ((FrameworkElement) d).ActualHeight;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTop(object d, double e) //Window_set_Top
        {
            ((Window) d).Top = e;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHeight(object d, double e) //set_Height
        {
            ((FrameworkElement) d).Height = e;
        }
    }
}
