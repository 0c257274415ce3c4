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
    /// Kanał RSS serwisu "Po godzinach", z którego pochodzą przepisy.
    /// </summary>
    public class RSS_Kanaly
    {
        public virtual int Id { get; set; }

        /// <summary>
        /// Identyfikator kanału w serwisie.
        /// </summary>
        public virtual int RK_Id { get; set; }

        public virtual string RK_Nazwa { get; set; }

        /// <summary>
        /// Liczba znaków zajawki.
        /// </summary>
        public virtual int RK_IloscZnakowZajawka { get; set; }

        public virtual string RK_Url { get; set; }

        public virtual DateTime RK_DataModyfikacji { get; set; }

        private ISet<RSS_Pozycje> _RSS_Pozycje;
        /// <summary>
        /// Przepisy z tego kanału; dodany przepis dostaje ten kanał.
        /// </summary>
        public virtual ISet<RSS_Pozycje> RSS_Pozycje
        {
            get { return _RSS_Pozycje; }
            set
            {
                _RSS_Pozycje = value;
                ((INotifyCollectionChanged)_RSS_Pozycje).CollectionChanged +=
                    new OneToManyAssocSync(this, MembersOf<RSS_Pozycje>.GetName(x => x.RSS_Kanaly)).UpdateManySide;
            }
        }

        /// <summary>
        /// Kanał o identyfikatorze z serwisu albo null.
        /// </summary>
        public static RSS_Kanaly PobierzKanalPrzepisuZBazy(int idKanalu)
        {
            using (ISession sesja = NHibernateSessionManager.Instance.GetSession())
                return sesja.Query<RSS_Kanaly>().FirstOrDefault(x => x.RK_Id == idKanalu);
        }
    }
}
