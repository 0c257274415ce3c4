// Zastępnik: haki startowe protektora (ApplicationInit.InitHelper,
// ApplicationBootstrap.BootstrapHelper, App.Bootstrap.Bootstrap2). Nic nie robią.

namespace ApplicationInit
{
    /// <summary>
    /// Hak wywoływany przez okno przed zbudowaniem kontrolek.
    /// </summary>
    public static class InitHelper
    {
        /// <summary>
        /// Nic nie robi.
        /// </summary>
        public static void duiIj5Szk2vNM()
        {
        }
    }
}

namespace ApplicationBootstrap
{
    /// <summary>
    /// Hak wywoływany raz, z konstruktora statycznego okna.
    /// </summary>
    public static class BootstrapHelper
    {
        /// <summary>
        /// Nic nie robi.
        /// </summary>
        public static void kLjw4iIsCLsZtxc4lksN0j()
        {
        }
    }
}

namespace App.Bootstrap
{
    /// <summary>
    /// Hak wywoływany przez klasy synchronizacji przy tworzeniu.
    /// </summary>
    public static class Bootstrap2
    {
        /// <summary>
        /// Nic nie robi.
        /// </summary>
        public static void Initialize()
        {
        }
    }
}
