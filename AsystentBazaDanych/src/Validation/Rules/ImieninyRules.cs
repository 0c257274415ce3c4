/*
 * Declares NHibernate Validator rules for the Imieniny entity, limiting both day and month by
 * digit count, each with its own message.
 */
using NHibernate.Validator.Cfg;
using AsystentBazaDanych.Entities.Imieniny;
using NHibernate.Validator.Cfg.Loquacious;
using NHibernate;
using NHibernate.Util;
using NHibernate.Linq;

namespace AsystentBazaDanych.Validation.Rules
{
    /// <summary>
    /// Reguły walidacyjne dla Imieniny
    /// </summary>
    public class ImieninyRules : ValidationDef<Entities.Imieniny.Imieniny>
    {
        
        /// <summary>
        /// Konstruktor reguł 
        /// </summary>
        public ImieninyRules()
        {
            // Digits(2) allows at most two integer digits: 7 and 31 pass, 123 fails. Only the
            // digit count is checked, not the day's range.
            Define(UserEntity => UserEntity.Dzien).Digits(2)
                .WithMessage(Texts.Common.ImieninyDzienValidateError);
            // The month gets the same two-digit limit, with a separate message.
            Define(UserEntity => UserEntity.Miesiac).Digits(2)
                .WithMessage(Texts.Common.ImieninyMiesiacValidateError);
        }
    }
}
