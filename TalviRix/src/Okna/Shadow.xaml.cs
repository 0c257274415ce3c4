/*
 * Places a window at the primary screen's top-left corner, sized from that screen before its XAML
 * content is built.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Forms;

namespace TalviRix.Okna
{
	public partial class Shadow : Window
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Shadow()
		{
			// The height comes from the working area, which excludes the taskbar, while the width
			// comes from the full screen bounds.
			this.Height = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height;
			Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
			Left = 0.0;
			Top = 0.0;
			InitializeComponent();
		}
	}
}
