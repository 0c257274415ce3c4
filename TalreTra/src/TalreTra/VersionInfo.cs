/*
 * Holds the assembly version strings as constants, all three set to the same value; the
 * constructor does nothing.
 */
namespace TalreTra
{
    /// <summary>
    /// Version assemblies informations.
    /// </summary>
    internal class VersionInfo
    {
        #region Constructor

        public VersionInfo()
        { }

        #endregion

        public const string AssemblyVersion = "1.11.0.0";
        public const string AssemblyFileVersion = "1.11.0.0";
        public const string AssemblyInformationalVersion = "1.11.0.0";
    }
}
