// Zastępnik (stubs/): konfiguracja biblioteki NHibernate.Validator wołana przez AsystentBazaDanych.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using NHibernate.Event;
using NHibernate.Validator.Constraints;
using NHibernate.Validator.Engine;
using NHibernate.Validator.Event;

namespace NHibernate.Validator.Cfg
{
    /// <summary>
    /// Ustawienia wspólne dla programu.
    /// </summary>
    public static class Environment
    {
        /// <summary>
        /// Dostawca wspólnego silnika walidacji; null, dopóki program go nie ustawi.
        /// </summary>
        public static ISharedEngineProvider SharedEngineProvider { get; set; }
    }

    /// <summary>
    /// Łączy silnik walidacji z konfiguracją NHibernate.
    /// </summary>
    public static class ValidatorInitializer
    {
        /// <summary>
        /// Gdy konfiguracja silnika zażądała nasłuchiwaczy, każda encja jest sprawdzana przed
        /// wstawieniem i zmianą w bazie; błąd przerywa zapis wyjątkiem <see cref="InvalidStateException"/>.
        /// </summary>
        public static void Initialize(NHibernate.Cfg.Configuration cfg, ValidatorEngine ve)
        {
            if (!ve.NasluchiwaczeZapisu)
                return;

            var nasluchiwacz = new ValidateEventListener(ve);
            cfg.EventListeners.PreInsertEventListeners =
                cfg.EventListeners.PreInsertEventListeners.Concat(new IPreInsertEventListener[] { nasluchiwacz }).ToArray();
            cfg.EventListeners.PreUpdateEventListeners =
                cfg.EventListeners.PreUpdateEventListeners.Concat(new IPreUpdateEventListener[] { nasluchiwacz }).ToArray();
        }
    }
}

namespace NHibernate.Validator.Cfg.Loquacious
{
    /// <summary>
    /// Konfiguracja silnika pisana łańcuchem wywołań.
    /// </summary>
    public class FluentConfiguration
    {
        internal readonly List<RegulyKlasy> Definicje = new List<RegulyKlasy>();
        internal bool NasluchiwaczeZapisu;

        /// <summary>
        /// Zastępnik ma jeden tryb (<see cref="ValidatorMode"/>), więc nic nie zmienia.
        /// </summary>
        public FluentConfiguration SetDefaultValidatorMode(ValidatorMode mode)
        {
            return this;
        }

        /// <summary>
        /// Rejestruje reguły <typeparamref name="TDef"/> dla encji <typeparamref name="TEntity"/>.
        /// </summary>
        public FluentConfiguration Register<TDef, TEntity>() where TDef : ValidationDef<TEntity>, new()
        {
            Definicje.Add(new TDef());
            return this;
        }

        public FluentConfiguration IntegrateWithNHibernate
        {
            get { return this; }
        }

        /// <summary>
        /// Zastępnik nigdy nie dopisuje ograniczeń do schematu bazy, więc nic nie zmienia.
        /// </summary>
        public FluentConfiguration AvoidingDDLConstraints()
        {
            return this;
        }

        /// <summary>
        /// Żąda sprawdzania encji przy zapisie (<see cref="ValidatorInitializer.Initialize"/>).
        /// Zwraca konfigurację, bo program przekazuje wynik łańcucha do <see cref="ValidatorEngine.Configure"/>.
        /// </summary>
        public FluentConfiguration RegisteringListeners()
        {
            NasluchiwaczeZapisu = true;
            return this;
        }
    }

    /// <summary>
    /// Reguły jednej klasy: ograniczenia jej właściwości.
    /// </summary>
    public abstract class RegulyKlasy : IClassValidator
    {
        private readonly List<KeyValuePair<PropertyInfo, Ograniczenie>> ograniczenia = new List<KeyValuePair<PropertyInfo, Ograniczenie>>();

        internal abstract System.Type TypEncji { get; }

        public IEnumerable<Attribute> GetMemberConstraints(string propertyName)
        {
            return ograniczenia.Where(x => x.Key.Name == propertyName).Select(x => (Attribute)x.Value).ToList();
        }

        internal void Dodaj(PropertyInfo wlasciwosc, Ograniczenie ograniczenie)
        {
            ograniczenia.Add(new KeyValuePair<PropertyInfo, Ograniczenie>(wlasciwosc, ograniczenie));
        }

        internal IEnumerable<InvalidValue> Sprawdz(object encja)
        {
            foreach (var para in ograniczenia)
            {
                object wartosc = para.Key.GetValue(encja, null);
                if (!para.Value.IsValid(wartosc, null))
                    yield return new InvalidValue(para.Value.Message, encja.GetType(), para.Key.Name, wartosc, encja, para.Key.Name);
            }
        }
    }

    /// <summary>
    /// Reguły encji <typeparamref name="T"/>, definiowane w konstruktorze klasy pochodnej.
    /// </summary>
    public class ValidationDef<T> : RegulyKlasy
    {
        internal override System.Type TypEncji
        {
            get { return typeof(T); }
        }

        protected DefinicjaWlasciwosci Define(Expression<Func<T, string>> property)
        {
            return new DefinicjaWlasciwosci(this, property.Body);
        }

        protected DefinicjaWlasciwosci Define(Expression<Func<T, int>> property)
        {
            return new DefinicjaWlasciwosci(this, property.Body);
        }
    }

    /// <summary>
    /// Ograniczenia nakładane na jedną właściwość.
    /// </summary>
    public class DefinicjaWlasciwosci
    {
        private readonly RegulyKlasy reguly;
        private readonly PropertyInfo wlasciwosc;

        internal DefinicjaWlasciwosci(RegulyKlasy reguly, Expression wyrazenie)
        {
            this.reguly = reguly;
            wlasciwosc = (PropertyInfo)((MemberExpression)wyrazenie).Member;
        }

        public Ograniczenie NotNullableAndNotEmpty()
        {
            return Dodaj(new NotNullNotEmptyAttribute());
        }

        public Ograniczenie Digits(int maxIntegerDigits)
        {
            return Dodaj(new DigitsAttribute(maxIntegerDigits));
        }

        private Ograniczenie Dodaj(Ograniczenie ograniczenie)
        {
            reguly.Dodaj(wlasciwosc, ograniczenie);
            return ograniczenie;
        }
    }
}
