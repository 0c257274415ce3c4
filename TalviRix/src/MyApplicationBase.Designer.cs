using System.Windows;
using Microsoft.VisualBasic.ApplicationServices;

namespace TalviRix
{
    public class MyApplicationBase : WindowsFormsApplicationBase
    {
        private App application;

        public MyApplicationBase()
        {
            IsSingleInstance = true;
        }

        protected override bool OnStartup(Microsoft.VisualBasic.ApplicationServices.StartupEventArgs eventArgs)
        {
            application = new App();

            application.InitializeComponent();

            new OknoGlowne().SetMainWindow();

            application.Run();

            return false;
        }

        protected override void OnStartupNextInstance(Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs eventArgs)
        {
            try
            {
                base.OnStartupNextInstance(eventArgs);

                if (application != null && application.MainWindow != null)
                {
                    if (application.MainWindow.WindowState == WindowState.Minimized)
                    {
                        application.MainWindow.WindowState = WindowState.Normal;
                    }
                    application.MainWindow.Activate();

                    OknoGlowne okno = (OknoGlowne)application.MainWindow;
                    if (okno != null)
                    {
                        okno.OpenWindow();
                    }
                }
            }
            catch
            {
            }
        }
    }
}
