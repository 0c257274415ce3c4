/*
 * Repeat intervals for an event, each carrying a Polish Description text.
 */
using System.ComponentModel;

namespace AsystentBazaDanych.Enums
{
    public enum EventRepeatKind
    {
        /// <summary>
        /// NONE is 0, the default value of this enum type.
        /// </summary>
        [Description("Nie")]
        NONE = 0,
        [Description("Co dzień")]
        EVERY_DAY = 1,
        [Description("Co tydzień")]
        EVERY_WEEK = 2,
        [Description("Co miesiąc")]
        EVERY_MONTH = 3,
        [Description("Co rok")]
        EVERY_YEAR = 4
    }
}
