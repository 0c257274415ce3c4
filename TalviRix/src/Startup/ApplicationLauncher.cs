/*
 * Process entry point: creates the single-instance application base and passes the command-line
 * arguments to its Run method.
 */
using System;

namespace Startup
{
    internal class ApplicationLauncher
    {
        protected ApplicationLauncher()
        {
        }

        [STAThread]
        private static void Main(string[] args)
        {
            TalviRix.MyApplicationBase application = new TalviRix.MyApplicationBase();
            application.Run(args);
        }
    }
}
