/*
 * Numbers ModulyAplikacji 0 to 25 with no gaps. Each number is written out, so reordering members
 * keeps it, and an unset value is BRAK_DANYCH.
 */
namespace TalviRix.Enums
{
    public enum ModulyAplikacji
    {
        BRAK_DANYCH = 0,
        START = 1,
        SYGNALY_DNIA = 2,
        AKTUALNOSCI = 3,
        NARZEDZIA = 4,
        TERMINARZ = 5,
        STREFA_UZYTKOWNIKA = 6,
        /// <summary>
        /// FORUM is 7 here but 2 in ModulyAktywacji, and SKLEP is 11 here but 3 there, so
        /// converting a value from one enum to the other by its number does not keep its name.
        /// </summary>
        FORUM = 7,
        OFERTA_DLA_CIEBIE = 8,
        PO_GODZINACH = 9,
        WYSZUKIWARKA = 10,
        SKLEP = 11,
        OKNO_POWITALNE = 12,
        NORDAZO = 13,
        MASZ_SYGNAL = 14,
        REZERWA1 = 15,
        PRENUMERATA = 16,
        REKLAMA_VERTICAL = 17,
        REKLAMA_HORIZONTAL = 18,
        REKLAMA_VERTICAL_SRODEK = 19,
        REKLAMA_HORIZONTAL_SRODEK = 20,
        MASZ_KOMENTARZ_FORUM = 21,
        INTERVALS = 22,
        MAIN_PAGE_NEWS = 23,
        MASZ_AKTUALNOSCI = 24,
        USTAWIENIA = 25
    }
}
