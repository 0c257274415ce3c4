#pragma warning disable 1591

namespace AsystentBazaDanych.Texts {
    public abstract partial class Imiona {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BladBrakImieniaDlaId(int id) {
            return string.Format(ResourceManager.GetString("BladBrakImieniaDlaId"), id);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string BladImieJuzIstnieje(string imie) {
            return string.Format(ResourceManager.GetString("BladImieJuzIstnieje"), imie);
        }
    }
}
