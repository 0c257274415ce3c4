using Microsoft.Win32;
using AssemblyInfoProject;
using System.Reflection;

namespace TalviRix.Rejestr
{
    /// <summary>
    /// Pairs a registry root with a subkey path beneath it, so a location can be passed around
    /// before any key is opened.
    /// </summary>
    public struct SciezkaLokalizacja
    {
        public readonly RegistryKey KluczGlowny;
        public readonly string Sciezka;

        public SciezkaLokalizacja(RegistryKey kluczGlowny, string sciezka)
        {
            KluczGlowny = kluczGlowny;
            Sciezka = sciezka;
        }

        /// <summary>
        /// Produces the full key name for display or logging, e.g.
        /// "HKEY_CURRENT_USER\software\vendor.example".
        /// </summary>
        public override string ToString()
        {
            string wynik = string.Empty;

            // With no root the result stays empty, even if a subpath is set.
            if (KluczGlowny != null)
            {
                wynik += KluczGlowny.Name;

                // Without this check an empty subpath would leave a trailing backslash after the
                // root name.
                if (string.IsNullOrEmpty(Sciezka) == false)
                    wynik += @"\" + Sciezka;
            }
            return wynik;
        }
    }

    /// <summary>
    /// Central list of the subkeys used under the current user's hive; every location is built
    /// fresh on each access.
    /// </summary>
    public abstract class Sciezki
    {
        /// <summary>
        /// The parent of SecurePath: while the program's own key doesn't exist yet, the access checks
        /// ask whether a subkey may be created here.
        /// </summary>
        static internal SciezkaLokalizacja UserPath
        {
            get
            {
                return new SciezkaLokalizacja(Registry.CurrentUser,
                    @"software");
            }
        }

        static internal SciezkaLokalizacja SecurePath
        {
            get
            {
                return new SciezkaLokalizacja(Registry.CurrentUser,
                    @"software\vendor.example");
            }
        }

        /// <summary>
        /// The product name is read from the executing assembly on every access, so renaming the
        /// product moves its settings to a new subkey and leaves the old values behind.
        /// </summary>
        static internal SciezkaLokalizacja ProductPath
        {
            get
            {
                return new SciezkaLokalizacja(Registry.CurrentUser,
                    @"software\vendor.example\" + new AssemblyInfoClass().Info(Assembly.GetExecutingAssembly()).AssemblyProduct);
            }
        }

        /// <summary>
        /// The current user's Run key: a value here starts the program with Windows.
        /// </summary>
        static internal SciezkaLokalizacja DefaultPath
        {
            get
            {
                return new SciezkaLokalizacja(Registry.CurrentUser,
                    @"Software\Microsoft\Windows\CurrentVersion\Run");
            }
        }
    }
}
