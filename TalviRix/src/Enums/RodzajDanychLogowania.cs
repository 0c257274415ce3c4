/*
 * Numbers RodzajDanychLogowania from 0, so an unset value reads as SERWISY_PLATNE.
 */
namespace TalviRix.Enums
{
    public enum RodzajDanychLogowania
    {
        SERWISY_PLATNE = 0,
        FORUM = 1
    }
}
