/*
 * Numbers ModulyAktywacji 0 to 5. An unset field holds 0, which is BRAK_DANYCH.
 */
namespace TalviRix.Enums
{
    public enum ModulyAktywacji
    {
        BRAK_DANYCH = 0,
        SERWISY_PLATNE = 1,
        FORUM = 2,
        SKLEP = 3,
        REJESTRACJA = 4,
        OFERTA_INDYWIDUALNA = 5
    }
}
