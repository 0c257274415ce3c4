/*
 * Declares NHibernate Validator rules for the Sentencje entity: author and content must both be
 * present, and each failure reports its own message from Texts.Common.
 */
using NHibernate.Validator.Cfg;
using AsystentBazaDanych.Entities.Sentencje;
using NHibernate.Validator.Cfg.Loquacious;
using NHibernate;
using NHibernate.Util;
using NHibernate.Linq;

namespace AsystentBazaDanych.Validation.Rules
{
    /// <summary>
    /// Reguły walidacyjne dla Sentencje
    /// </summary>
    public class SentencjeRules : ValidationDef<Entities.Sentencje.Sentencje>
    {
        
        /// <summary>
        /// Konstruktor reguł 
        /// </summary>
        public SentencjeRules()
        {
            // Fails when Autor is null or an empty string, and both cases give the same author
            // message.
            this.Define(UserEntity => UserEntity.Autor)
                .NotNullableAndNotEmpty()
                .WithMessage(Texts.Common.SentencjeAutorNotNullOrEmptyValidateError);

            // Tresc is checked separately from Autor, so an entity missing both gives two separate
            // errors.
            this.Define(UserEntity => UserEntity.Tresc)
                .NotNullableAndNotEmpty()
                .WithMessage(Texts.Common.SentencjeTresNotNullOrEmptyValidateError);            
        }

    }
}
