/*
 * Numbers ZwijanieAktualnosci 0, 1 and 3, and no name has the value 2. An unset value is
 * BRAK_DANYCH.
 */
namespace TalviRix.Enums
{
    public enum ZwijanieAktualnosci
    {
        BRAK_DANYCH = 0,
        POKAZ = 1,
        UKRYJ = 3
    }
}
