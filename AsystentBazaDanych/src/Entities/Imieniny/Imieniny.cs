/*
 * Maps a stored name day (month, day, user-added flag, linked Imiona) as an NHibernate entity that
 * reports changes. The static helpers query it through an ISession supplied by the caller. Each
 * property setter writes its backing field and raises PropertyChanged. The Imie setter also passes
 * the old and new Imiona, plus the name of the Imieniny member of Imiona, to
 * OneToManyAssocSync.UpdateOneSide.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using NHibernate;
using NHibernate.Collection.Generic;
using NHibernate.Linq;
using NHibernate.Validator.Constraints;
using HappyNomad.BidirectionalAssociations;

namespace AsystentBazaDanych.Entities.Imieniny
{
    public partial class Imieniny: INotifyPropertyChanged
    {
        #region snippet_NHibernatePocoRequirements
        /// <summary>
        /// NHibernate needs a parameterless constructor to materialise rows, and all fields stay at
        /// their defaults (0, false, null).
        /// </summary>
        public Imieniny() {}

        /// <summary>
        /// Name day on the given month and day, added by the user or not.
        /// </summary>
        public Imieniny(int miesiac, int dzien, bool dodanePrzezUzytkownika)
        {
            // Values are assigned through the properties, so the change checks apply, while Id is
            // left at 0 and Imie at null.
            Miesiac = miesiac;
            Dzien = dzien;
            DodanePrzezUzytkownika = dodanePrzezUzytkownika;
        }
        /// <summary>
        /// Only tests whether a match exists. NHibernate LINQ translates the filter, and Any() runs
        /// it against the session. For example, (12, 24, true) returns true when some stored
        /// user-added entry has month 12 and day 24.
        /// </summary>
        public static bool SaImieniny (int miesiac, int dzien, bool dodanePrzezUzytkownika, ISession sesja)
        {
            var imieniny =
                (from i in sesja.Query<Imieniny>()
                 where i.Miesiac == miesiac && i.Dzien == dzien && i.DodanePrzezUzytkownika == dodanePrzezUzytkownika
                 select i);
            if (imieniny == null)
                return false;
            return imieniny.Any();
        }

        /// <summary>
        /// Returns the deferred query, not a materialised list. The SQL runs only when the caller
        /// enumerates, so the session must still be open then, and every enumeration queries again.
        /// </summary>
        public static IEnumerable<Imieniny> GetList(ISession session)
        {
            var imieniny = from i in session.Query<Imieniny>()
                           select i;
            return imieniny;
        }
        #endregion


        #region INotifyPropertyChanged Members

        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion

        #region Generated Properties

        public virtual int Id
        {
            get { return _id; }
            set
            {
                // Notifies only on a real change, so assigning the current value again raises no
                // event. Dzien, DodanePrzezUzytkownika and Miesiac follow the same pattern.
                if (_id != value)
                {
                    _id = value;
                    OnPropertyChanged(
                        ClassExtensionProject.MembersOf<Imieniny>.GetName(a => a.Id));
                }
            }
        }
        public virtual int Dzien
        {
            get { return _dzien; }
            set
            {
                if (_dzien != value)
                {
                    _dzien = value;
                    OnPropertyChanged(
                        ClassExtensionProject.MembersOf<Imieniny>.GetName(a => a.Dzien));
                }
            }
        }
        public virtual bool DodanePrzezUzytkownika
        {
            get { return _dodanePrzezUzytkownika; }
            set
            {
                if (_dodanePrzezUzytkownika != value)
                {
                    _dodanePrzezUzytkownika = value;
                    OnPropertyChanged(
                        ClassExtensionProject.MembersOf<Imieniny>.GetName(a => a.DodanePrzezUzytkownika));
                }
            }
        }
        public virtual int Miesiac
        {
            get { return _miesiac; }
            set
            {
                if (_miesiac != value)
                {
                    _miesiac = value;
                    OnPropertyChanged(
                        ClassExtensionProject.MembersOf<Imieniny>.GetName(a => a.Miesiac));
                }
            }
        }
        public virtual Imiona Imie
        {
            get { return _imie; }
            set
            {
                // The old value is captured before the field is overwritten, so the sync call gets
                // both the previous and the new Imiona. Unlike the other setters there is no
                // equality check, so the sync call and PropertyChanged run even when the same
                // Imiona is assigned again.
                Imiona old = _imie;
                _imie = value;
                OneToManyAssocSync.UpdateOneSide(this, old, _imie,
                    ClassExtensionProject.MembersOf<Imiona>.GetName(a => a.Imieniny));
                OnPropertyChanged(
                    ClassExtensionProject.MembersOf<Imieniny>.GetName(a => a.Imie));
            }
        }
        #endregion
    }
}
