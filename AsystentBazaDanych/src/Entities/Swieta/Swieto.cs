/*
 * Swieto stores a holiday record (name, day, month, year and a type id) that NHibernate persists,
 * and raises PropertyChanged when a setter really changes a value. Each setter compares the new
 * value with the stored one first, so assigning an equal value raises no event. The static queries
 * read records through a session the caller supplies. Get matches a date on day and month with
 * either the exact year or a year of zero, so a zero-year record counts as a holiday in every
 * year.
 */
namespace AsystentBazaDanych.Entities.Swieta
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ClassExtensionProject;
    using NHibernate.Linq;

    /// <summary>
    /// Summary description for Swieto
    /// </summary>
    public class Swieto : System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Every member is virtual because NHibernate builds runtime subclasses (proxies) of
        /// entities, and those can only override virtual members.
        /// </summary>
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Id
        /// </summary>
        private int id;

        /// <summary>
        /// Id
        /// </summary>
        public virtual int Id
        {
            get { return this.id; }
            set
            {
                // This equality guard keeps repeated assignments, such as NHibernate filling the
                // object on load, from raising redundant change notifications.
                if (this.id == value)
                {
                    return;
                }
                this.id = value;

                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.Id));
            }
        }

        /// <summary>
        /// Nazwa
        /// </summary>
        private string nazwa;

        /// <summary>
        /// Nazwa
        /// </summary>
        public virtual string Nazwa
        {
            get { return this.nazwa; }
            set
            {
                // string.Compare returns 0 when both strings are null, so setting null over null
                // raises nothing. It compares by the current culture, not by ordinal value.
                if (string.Compare(this.nazwa, value) == 0)
                {
                    return;
                }
                this.nazwa = value;
                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.Nazwa));
            }
        }

        /// <summary>
        /// Dzien
        /// </summary>
        private int dzien;

        /// <summary>
        /// Dzien
        /// </summary>
        public virtual int Dzien
        {
            get { return this.dzien; }
            set
            {
                if (this.dzien == value)
                {
                    return;
                }
                this.dzien = value;
                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.Dzien));
            }
        }

        /// <summary>
        /// Miesiac
        /// </summary>
        private int miesiac;

        /// <summary>
        /// Miesiac
        /// </summary>
        public virtual int Miesiac
        {
            get { return this.miesiac; }
            set
            {
                if (this.miesiac == value)
                {
                    return;
                }
                this.miesiac = value;
                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.Miesiac));
            }
        }

        /// <summary>
        /// Rok
        /// </summary>
        private int rok;

        /// <summary>
        /// Rok
        /// </summary>
        public virtual int Rok
        {
            get { return this.rok; }
            set
            {
                // A value of 0 is the one Get treats as matching every year.
                if (this.rok == value)
                {
                    return;
                }
                this.rok = value;
                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.Rok));
            }
        }

        /// <summary>
        /// IdTypSwieta
        /// </summary>
        private int idTypSwieta;

        /// <summary>
        /// IdTypSwieta
        /// </summary>
        public virtual int IdTypSwieta
        {
            get { return this.idTypSwieta; }
            set
            {
                if (this.idTypSwieta == value)
                {
                    return;
                }
                this.idTypSwieta = value;
                this.OnPropertyChanged(MembersOf<Swieto>.GetName((expr) => expr.IdTypSwieta));
            }
        }

        #region Static methods

        public static IEnumerable<Swieto> GetAll(NHibernate.ISession session)
        {
            // The query runs only when the result is enumerated, so the session must still be open
            // at that point.
            return session.Query<Swieto>().Select(x => x);
        }

        /// <summary>
        /// Gets all holidays for selected date.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <param name="session">The session.</param>
        /// <returns>List of holidays.</returns>
        public static IEnumerable<Swieto> Get(DateTime date, NHibernate.ISession session)
        {
            // && binds tighter than ||, so this is (same day, month and year) or (same day and
            // month with Rok 0). For day 5, month 3 and year 2020, it matches records with Rok
            // 2020 or Rok 0 but not Rok 2019. NHibernate translates the expression into SQL.
            return session.Query<Swieto>().Where(s => 
                    s.Dzien == date.Day && s.Miesiac == date.Month && s.Rok == date.Year ||
                    s.Dzien == date.Day && s.Miesiac == date.Month && s.Rok == 0);
        }

        #endregion

        private void OnPropertyChanged(string property)
        {
            // The null check skips raising the event when nothing has subscribed, since invoking a
            // null delegate would throw.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(property));
        }
    }
}
