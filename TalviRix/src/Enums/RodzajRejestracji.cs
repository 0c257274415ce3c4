/*
 * Numbers RodzajRejestracji 0, 1 and 3, and no name has the value 2. An unset value is
 * BRAK_DANYCH.
 */
namespace TalviRix.Enums
{
    public enum RodzajRejestracji
    {
        BRAK_DANYCH = 0,
        DARMOWA_Z_REJESTRACJA = 1,
        DARMOWA_BEZ_REJESTRACJI = 3
    }
}
