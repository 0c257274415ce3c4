/*
 * Numbers the activation operations 1 to 6. No member is 0, so a default ActivationOperation
 * matches no name.
 */
namespace TalviRix.ActivationOperations
{
    internal enum ActivationOperation
    {
        Aktywacja = 1,
        Rejestracja = 2,
        Deaktywacja = 3,
        Weryfikacja = 4,
        EmailWeryfikacja = 5,
        EmailSprawdzanieWeryfikacji = 6
    }
}
