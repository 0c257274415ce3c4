namespace AsystentDzwieki.Enums
{
    /// <summary>
    /// Dźwięki programu; każdy gra plik Dzwieki/&lt;nazwa&gt;.wav obok programu.
    /// </summary>
    public enum RodzajDzwieku
    {
        Start,
        SygnalyDnia,
        Aktualnosci,
        KomentarzForum,
        KlikniecieMyszka,
        OknoDzwiekZmianaSekcji
    }
}
