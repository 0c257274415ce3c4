namespace AsystentBazaDanych.Enums
{
    /// <summary>
    /// <para>Definiuje typy imienin, czy było ustalone przez użytkownika, czy pochodzi z jakiegoś
    /// innego źródła. Użyteczne przy identyfikowaniu imienin. Imienin ustanowionych przez użytkownika nie
    /// powinno się aktualizować, a zewnętrzne mogą się zmienic.</para>
    /// </summary>
    public enum TypImienin
    {
        /// <summary>
        /// Numbering starts at 1, so a default zero value matches no member and marks an unset
        /// type.
        /// </summary>
        USER = 1, 
        EXTERNAL = 2
    }
}
