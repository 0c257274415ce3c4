namespace TalviRix.Rejestr
{
    /// <summary>
    /// Miejsce jednej wartości w rejestrze: klucz (<see cref="SciezkaLokalizacja"/>) i nazwa wartości w nim.
    /// </summary>
    public struct KluczLokalizacja
    {
        public readonly SciezkaLokalizacja SciezkaLokalizacja;
        public readonly string Klucz;

        public KluczLokalizacja(SciezkaLokalizacja sciezkaLokalizacja, string klucz)
        {
            SciezkaLokalizacja = sciezkaLokalizacja;
            Klucz = klucz;
        }
    }
}
