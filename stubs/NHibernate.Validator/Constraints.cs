// Zastępnik (stubs/): ograniczenia biblioteki NHibernate.Validator wołane przez AsystentBazaDanych.
using System;
using System.Globalization;
using NHibernate.Validator.Engine;

namespace NHibernate.Validator.Constraints
{
    /// <summary>
    /// Ograniczenie właściwości: samo sprawdza wartość i niesie komunikat.
    /// </summary>
    public abstract class Ograniczenie : Attribute, IValidator, IRuleArgs
    {
        public string Message { get; private set; }

        /// <summary>
        /// Ustawia komunikat błędu.
        /// </summary>
        public void WithMessage(string message)
        {
            Message = message;
        }

        public abstract bool IsValid(object value, IConstraintValidatorContext constraintValidatorContext);
    }

    /// <summary>
    /// Wartość nie jest null ani pustym tekstem.
    /// </summary>
    public class NotNullNotEmptyAttribute : Ograniczenie
    {
        public override bool IsValid(object value, IConstraintValidatorContext constraintValidatorContext)
        {
            return value != null && value.ToString().Length > 0;
        }
    }

    /// <summary>
    /// Część całkowita liczby ma najwyżej podaną liczbę cyfr; null przechodzi.
    /// </summary>
    public class DigitsAttribute : Ograniczenie
    {
        private readonly int maksymalnieCyfr;

        public DigitsAttribute(int maxIntegerDigits)
        {
            maksymalnieCyfr = maxIntegerDigits;
        }

        public override bool IsValid(object value, IConstraintValidatorContext constraintValidatorContext)
        {
            if (value == null)
                return true;
            decimal calkowita = decimal.Truncate(Math.Abs(Convert.ToDecimal(value, CultureInfo.InvariantCulture)));
            return calkowita.ToString(CultureInfo.InvariantCulture).Length <= maksymalnieCyfr;
        }
    }
}
