// Zastępnik (stubs/): mała działająca zamiana biblioteki NHibernate.Validator.
// Tylko składowe, które woła AsystentBazaDanych; kod własny, napisany na podstawie wywołań.
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Validator.Cfg.Loquacious;

namespace NHibernate.Validator.Engine
{
    /// <summary>
    /// Tryb łączenia reguł. Zastępnik zna tylko reguły zewnętrzne (<see cref="ValidationDef{T}"/>),
    /// więc jedyny tryb niczego nie zmienia.
    /// </summary>
    public enum ValidatorMode
    {
        OverrideAttributeWithExternal
    }

    /// <summary>
    /// Kontekst sprawdzania; wywołujący podają null.
    /// </summary>
    public interface IConstraintValidatorContext
    {
    }

    /// <summary>
    /// Sprawdza jedną wartość.
    /// </summary>
    public interface IValidator
    {
        bool IsValid(object value, IConstraintValidatorContext constraintValidatorContext);
    }

    /// <summary>
    /// Ograniczenie, które sprawdza wartości osobnym obiektem.
    /// </summary>
    public interface IValidatorInstanceProvider
    {
        IValidator Validator { get; }
    }

    /// <summary>
    /// Komunikat reguły.
    /// </summary>
    public interface IRuleArgs
    {
        string Message { get; }
    }

    /// <summary>
    /// Reguły jednej klasy encji.
    /// </summary>
    public interface IClassValidator
    {
        /// <summary>
        /// Ograniczenia nałożone na właściwość o podanej nazwie (puste, gdy żadnych).
        /// </summary>
        IEnumerable<Attribute> GetMemberConstraints(string propertyName);
    }

    /// <summary>
    /// Dostawca wspólnego silnika walidacji.
    /// </summary>
    public interface ISharedEngineProvider
    {
        ValidatorEngine GetEngine();
    }

    /// <summary>
    /// Jeden błąd walidacji.
    /// </summary>
    public class InvalidValue
    {
        public InvalidValue(string message, System.Type entityType, string propertyName, object value, object entity, string propertyPath)
        {
            Message = message;
            EntityType = entityType;
            PropertyName = propertyName;
            Value = value;
            Entity = entity;
            PropertyPath = propertyPath;
        }

        public string Message { get; private set; }
        public System.Type EntityType { get; private set; }
        public string PropertyName { get; private set; }
        public object Value { get; private set; }
        public object Entity { get; private set; }
        public string PropertyPath { get; private set; }
    }

    /// <summary>
    /// Zapis encji, która nie spełnia reguł.
    /// </summary>
    public class InvalidStateException : HibernateException
    {
        public InvalidStateException(InvalidValue[] invalidValues)
            : base(string.Join(System.Environment.NewLine, invalidValues.Select(x => x.Message)))
        {
            InvalidValues = invalidValues;
        }

        public InvalidValue[] InvalidValues { get; private set; }
    }

    /// <summary>
    /// Silnik walidacji: reguły zarejestrowane dla typów encji.
    /// </summary>
    public class ValidatorEngine
    {
        private readonly Dictionary<System.Type, RegulyKlasy> reguly = new Dictionary<System.Type, RegulyKlasy>();

        /// <summary>
        /// Czy przy zapisie encji NHibernate ma sprawdzać reguły (<see cref="FluentConfiguration.RegisteringListeners"/>).
        /// </summary>
        internal bool NasluchiwaczeZapisu { get; private set; }

        /// <summary>
        /// Przejmuje reguły z konfiguracji; reguły tego samego typu zastępują poprzednie.
        /// </summary>
        public void Configure(FluentConfiguration configuration)
        {
            foreach (RegulyKlasy definicja in configuration.Definicje)
                reguly[definicja.TypEncji] = definicja;
            NasluchiwaczeZapisu = configuration.NasluchiwaczeZapisu;
        }

        /// <summary>
        /// Reguły typu <typeparamref name="T"/> albo null, gdy nie zarejestrowano żadnych.
        /// </summary>
        public IClassValidator GetValidator<T>()
        {
            return ZnajdzReguly(typeof(T));
        }

        /// <summary>
        /// Błędy encji według reguł jej typu (także dla klas pośrednich NHibernate, przez typ bazowy).
        /// </summary>
        public InvalidValue[] Validate(object entity)
        {
            RegulyKlasy definicja = ZnajdzReguly(entity.GetType());
            return definicja == null ? new InvalidValue[0] : definicja.Sprawdz(entity).ToArray();
        }

        private RegulyKlasy ZnajdzReguly(System.Type typ)
        {
            RegulyKlasy definicja;
            for (; typ != null; typ = typ.BaseType)
                if (reguly.TryGetValue(typ, out definicja))
                    return definicja;
            return null;
        }
    }
}
