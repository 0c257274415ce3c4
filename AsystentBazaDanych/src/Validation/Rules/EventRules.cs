/*
 * Registers one NHibernate Validator rule for Event: Description must be neither null nor empty,
 * or the message Common.FieldRequired builds from "Opis" is reported.
 */
using System;
using System.Linq.Expressions;
using AsystentBazaDanych.Entities.Terminarz;
using NHibernate.Validator.Cfg.Loquacious;
using AsystentBazaDanych.Texts;
using Event = AsystentBazaDanych.Entities.Terminarz.Event;

namespace AsystentBazaDanych.Validation.Rules
{
    public class EventRules : ValidationDef<Event>
    {
        public EventRules()
        {
            ParameterExpression parameter = Expression.Parameter(typeof(Event), "e");

            // Built by hand to be equivalent to e => e.Description; the property is resolved
            // through its parameterless getter, and the one parameter instance serves as both the
            // property target and the lambda parameter.
            Define(Expression.Lambda<Func<Event, string>>
                               (Expression.Property(parameter, typeof(Event).GetMethod("get_Description", new Type[] { })), new ParameterExpression[]
                                                                                                          {
                                                                                                              parameter
                                                                                                          }))
                .NotNullableAndNotEmpty()
                .WithMessage(Common.FieldRequired("Opis"));
        }
    }
}
