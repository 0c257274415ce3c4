using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using ClassExtensionProject;
using HappyNomad.BidirectionalAssociations;
using NHibernate;
using NHibernate.Linq;

namespace AsystentBazaDanych.Entities.PoGodzinach
{
    /// <summary>
    /// Typ przepisu z serwisu "Po godzinach" zapisany w książce kucharskiej.
    /// </summary>
    public class RSS_Typy_Przepisow
    {
        public virtual int Id { get; set; }

        /// <summary>
        /// Identyfikator typu w serwisie.
        /// </summary>
        public virtual int RTP_Id { get; set; }

        public virtual string RTP_Nazwa { get; set; }

        /// <summary>
        /// Nazwa w liczbie pojedynczej.
        /// </summary>
        public virtual string RTP_Nazwa_LPoj { get; set; }

        public virtual DateTime RTP_DataModyfikacji { get; set; }

        private ISet<RSS_Pozycje> _RSS_Pozycje;
        /// <summary>
        /// Przepisy tego typu; dodany przepis dostaje ten typ.
        /// </summary>
        public virtual ISet<RSS_Pozycje> RSS_Pozycje
        {
            get { return _RSS_Pozycje; }
            set
            {
                _RSS_Pozycje = value;
                ((INotifyCollectionChanged)_RSS_Pozycje).CollectionChanged +=
                    new OneToManyAssocSync(this, MembersOf<RSS_Pozycje>.GetName(x => x.RSS_Typy_Przepisow)).UpdateManySide;
            }
        }

        /// <summary>
        /// Typ o identyfikatorze z serwisu albo null.
        /// </summary>
        public static RSS_Typy_Przepisow PobierzTypPrzepisuZBazy(int idTypu)
        {
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                return sesja.Query<RSS_Typy_Przepisow>().FirstOrDefault(x => x.RTP_Id == idTypu);
        }
    }
}
