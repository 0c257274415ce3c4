/*
 * Registers one NHibernate Validator rule for Imiona: Imie must be neither null nor empty, or the
 * message Common.FieldRequired builds from "Imię" is reported.
 */
using System;
using System.Linq.Expressions;
using AsystentBazaDanych.Entities.Imieniny;
using NHibernate.Validator.Cfg.Loquacious;
using AsystentBazaDanych.Texts;
using Imiona = AsystentBazaDanych.Entities.Imieniny.Imiona;

namespace AsystentBazaDanych.Validation.Rules
{
    public class ImionaRules : ValidationDef<Imiona>
    {
        public ImionaRules()
        {
            ParameterExpression parameter = Expression.Parameter(typeof(Imiona), "i");

            // Built by hand to be equivalent to i => i.Imie; the getter is found by reflection,
            // and the parameter declared above must be reused as the lambda parameter, since a new
            // one with the same name would not bind.
            Define(Expression.Lambda<Func<Imiona, string>>
                               (Expression.Property(parameter, typeof(Imiona).GetMethod("get_Imie", new Type[] { })), new ParameterExpression[]
                                                                                                          {
                                                                                                              parameter
                                                                                                          }))
                .NotNullableAndNotEmpty()
                .WithMessage(Common.FieldRequired("Imię"));
        }
    }
}
