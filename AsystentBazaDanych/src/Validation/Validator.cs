/*
 * Runs NHibernate Validator checks through the shared engine in Environment.SharedEngineProvider,
 * which must be set up before these calls. Whole entities go straight to the engine and yield
 * InvalidValue objects. Single values are checked against the constraints of one member of T,
 * yielding plain messages that ErrorMessage joins into one indented block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Validator.Engine;
using NHibernate.Validator.Cfg;
using ClassExtensionProject;
using AsystentBazaDanych.Entities.Terminarz;
using ASYSTENTUstawienia;

namespace AsystentBazaDanych.Validation
{
    public static class Validator
    {
        public static List<InvalidValue> Validate(Object entity)
        {
            if (NHibernate.Validator.Cfg.Environment.SharedEngineProvider == null)
            {
                // Without a provider no rules can run, so one InvalidValue with a generic message
                // is returned; an empty list would read as success.
                return new List<InvalidValue>(new InvalidValue[] { 
                    new InvalidValue(Texts.Common.NieMoznaWykonacWalidacjiObiektu, entity.GetType(), String.Empty, null, entity, null) 
                });
            }
            return NHibernate.Validator.Cfg.Environment.SharedEngineProvider.GetEngine().Validate(entity).ToList();
        }

        public static List<string> Validate<T>(List<ValidationParameter> parameters)
        {
            List<string> returnValue = new List<string>();
            // An empty parameter list returns an empty result without touching the engine.
            if (parameters.Any())
            {
                NHibernate.Validator.Engine.ValidatorEngine configuration = NHibernate.Validator.Cfg.Environment.SharedEngineProvider.GetEngine();
                if (configuration != null)
                {
                    NHibernate.Validator.Engine.IClassValidator validatorConfiguration = configuration.GetValidator<T>();
                    if (validatorConfiguration != null)
                    {
                        foreach (var parameter in parameters)
                        {
                            // Messages from all parameters are appended in list order into one
                            // flat list.
                            returnValue.AddRange(ValidateProperty(parameter, validatorConfiguration, null));
                        }
                    }
                }
            }

            return returnValue;
        }

        public static List<string> Validate<T>(ValidationParameter parametr)
        {
            List<string> test = Validate<T>(new List<ValidationParameter>(new[] { parametr }));
            return test;
        }

        private static List<string> ValidateProperty(ValidationParameter property, IClassValidator validator, System.Type specifiedType)
        {
            List<string> returnValue = new List<string>();
            // Only the constraints registered for this member name are checked, against the passed
            // value rather than one read from an entity.
            IEnumerable<Attribute> constraints = validator.GetMemberConstraints(property.PropertyName);
            if (specifiedType != null)
            {
                constraints = constraints.Where(x => x.GetType().Equals(specifiedType));
            }
            foreach (var constraint in constraints)
            {
                // A constraint may be its own validator or supply one through
                // IValidatorInstanceProvider; if neither applies, it is skipped.
                IValidator constraintValidator = constraint as IValidator;
                if (constraintValidator == null)
                {
                    IValidatorInstanceProvider provider = constraint as IValidatorInstanceProvider;
                    if (provider != null) constraintValidator = provider.Validator;
                }
                if (constraintValidator != null)
                {
                    var isValid = constraintValidator.IsValid(property.PropertyValue, null);
                    if (isValid == false)
                    {
                        // A failure is reported only when the constraint exposes IRuleArgs with a
                        // non-empty Message; otherwise it adds nothing.
                        var specificConstraint = constraint as IRuleArgs;
                        if (specificConstraint != null && !String.IsNullOrEmpty(specificConstraint.Message))
                        {
                            returnValue.Add(specificConstraint.Message);
                        }
                    }
                }

            }
            return returnValue;
        }

        public static string ErrorMessage(string introduction, List<string> errors)
        {
            string returnValue = String.Empty;

            if (!String.IsNullOrEmpty(introduction))
            {
                returnValue += introduction + System.Environment.NewLine;
            }

            if (errors.Any())
            {
                // For example, introduction "X" and errors a, b give "X", newline, tab "a",
                // newline, tab "b", with no trailing newline.
                returnValue += "\t" + String.Join(System.Environment.NewLine + "\t", errors.ToArray());
            }

            return returnValue;
        }
    }
}
