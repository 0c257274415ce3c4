/*
 * Notification control that, on a mouse-up over its grid, shows the main window if it is hidden
 * and then opens the SYGNALY_DNIA module through it.
 */
using TalviRix.Enums;
using TalviRix.Okna;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace TalviRix.Kontrolki
{
    public partial class SygnalyDniaPowiadomienie : UserControl
    {
        /// <summary>
        /// Main window given to the constructor; every click is handed to it.
        /// </summary>
        private OknoGlowne window;
        public NotifyWindow NotifyWindow { get; set; }
        public SygnalyDniaPowiadomienie(OknoGlowne window)
        {
            InitializeComponent();
            this.window = window;
        }

        private void Grid_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // OpenWindow is called only when the window is hidden.
            if (window.Visibility == Visibility.Hidden)
            {
                window.OpenWindow();
            }
            // Passes btnSygnalyDnia with ModulyAplikacji.SYGNALY_DNIA to OpenModuleFromButton.
            window.OpenModuleFromButton(window.btnSygnalyDnia, ModulyAplikacji.SYGNALY_DNIA);
        }
    }
}
