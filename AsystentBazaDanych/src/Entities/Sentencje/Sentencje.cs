/*
 * Holds a persistable record with a text, an author, a date it belongs to and an edit date, and
 * raises PropertyChanged only when a property's value actually changes. Members are virtual, as
 * NHibernate needs for proxying. The static lookup initializes the session manager, opens a
 * session, and returns the record whose DataSentencji falls on the same calendar day as the given
 * date, or null.
 */
using System;
using System.Linq;
using FluentNHibernate.Mapping;
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Linq;
using AsystentBazaDanych;
using NHibernate.Driver;
using NHibernate.Context;
using ClassExtensionProject;
using ExceptionExtensionProject;

namespace AsystentBazaDanych.Entities.Sentencje
{
    /// <summary>
    /// Encja reprezentująca sentencje.
    /// </summary>
    public class Sentencje
    {
        #region PROPERTYCHANGED
        public virtual event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        public virtual int Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Leaving early on an equal value means re-assigning the same Id raises no
                // notification.
                if (_Id == value)
                    return;

                _Id = value;

                OnPropertyChanged(MembersOf<Sentencje>.GetName(x => x.Id));
            }
        }
        private int _Id;

        public virtual string Tresc
        {
            get
            {
                return _Tresc;
            }
            set
            {
                // String.Compare treats two nulls as equal, so assigning null over null raises
                // nothing; otherwise the comparison is culture-sensitive rather than ordinal.
                if (String.Compare(_Tresc, value) == 0)
                    return;

                _Tresc = value;

                OnPropertyChanged(MembersOf<Sentencje>.GetName(x => x.Tresc));
            }
        }
        private string _Tresc;

        public virtual string Autor
        {
            get
            {
                return _Autor;
            }
            set
            {
                if (String.Compare(_Autor, value) == 0)
                    return;

                _Autor = value;

                OnPropertyChanged(MembersOf<Sentencje>.GetName(x => x.Autor));
            }
        }
        private string _Autor;

        public virtual DateTime DataSentencji
        {
            get
            {
                return _DataSentencji;
            }
            set
            {
                // DateTime equality compares ticks only, so a value differing just in Kind counts
                // as unchanged.
                if (_DataSentencji == value)
                    return;

                _DataSentencji = value;

                OnPropertyChanged(MembersOf<Sentencje>.GetName(x => x.DataSentencji));
            }
        }
        private DateTime _DataSentencji;

        public virtual DateTime DataEdycji
        {
            get
            {
                return _DataEdycji;
            }
            set
            {
                if (_DataEdycji == value)
                    return;

                _DataEdycji = value;

                OnPropertyChanged(MembersOf<Sentencje>.GetName(x => x.DataEdycji));
            }
        }
        private DateTime _DataEdycji;

        private void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(name));
        }

        #region METODY
        public static Sentencje PobierzSentencjeZBazy(DateTime data)
        {
            Sentencje sentencja = null;

            // Initialize runs on every lookup, before a session is taken from the manager.
            NHibernateSessionManager.Instance.Initialize();

            // The session is disposed before returning, so the caller gets an entity no longer
            // attached to it.
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
            {
                // Only year, month and day are compared, so a stored value at any time of that day
                // matches. If several match, the query gives no ordering, so which one is returned
                // is not fixed.
                sentencja = (from sent in sesja.Query<Sentencje>()
                             where
                             sent.DataSentencji.Year == data.Year &&
                             sent.DataSentencji.Month == data.Month &&
                             sent.DataSentencji.Day == data.Day
                             select sent).FirstOrDefault();
            }

            return sentencja;
        }

        #endregion
    }
}
