// Zastępnik (stubs/): zbiór obserwowalny dla NHibernate (typ kolekcji użytkownika), wołany przez
// mapowania AsystentBazaDanych. Kod własny, napisany na podstawie wywołań.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using NHibernate.Collection.Generic;
using NHibernate.Engine;
using NHibernate.Persister.Collection;
using NHibernate.UserTypes;

namespace NHibernate.Collection.Observable
{
    /// <summary>
    /// Typ kolekcji dla mapowania <c>HasMany(...).CollectionType&lt;ObservableSetType&lt;T&gt;&gt;()</c>:
    /// encja dostaje zbiór <see cref="PersistentObservableSet{T}"/>, który zgłasza dodanie i usunięcie elementu.
    /// </summary>
    public class ObservableSetType<T> : IUserCollectionType
    {
        public IPersistentCollection Instantiate(ISessionImplementor session, ICollectionPersister persister)
        {
            return new PersistentObservableSet<T>(session);
        }

        public IPersistentCollection Wrap(ISessionImplementor session, object collection)
        {
            return new PersistentObservableSet<T>(session, (ISet<T>)collection);
        }

        public IEnumerable GetElements(object collection)
        {
            return (IEnumerable)collection;
        }

        public bool Contains(object collection, object entity)
        {
            return ((ICollection<T>)collection).Contains((T)entity);
        }

        /// <summary>
        /// Zbiór nie ma indeksów.
        /// </summary>
        public object IndexOf(object collection, object entity)
        {
            return null;
        }

        public object ReplaceElements(object original, object target, ICollectionPersister persister, object owner, IDictionary copyCache, ISessionImplementor session)
        {
            var cel = (ICollection<T>)target;
            cel.Clear();
            foreach (T element in (IEnumerable<T>)original)
                cel.Add(element);
            return cel;
        }

        /// <summary>
        /// Zbiór, do którego NHibernate wczytuje elementy.
        /// </summary>
        public object Instantiate(int anticipatedSize)
        {
            return new HashSet<T>();
        }
    }

    /// <summary>
    /// Trwały zbiór NHibernate, który zgłasza <see cref="CollectionChanged"/> przy dodaniu i usunięciu
    /// elementu przez program (wczytywanie z bazy niczego nie zgłasza).
    /// </summary>
    public class PersistentObservableSet<T> : PersistentGenericSet<T>, ISet<T>, ICollection<T>, INotifyCollectionChanged
    {
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public PersistentObservableSet(ISessionImplementor session) : base(session)
        {
        }

        public PersistentObservableSet(ISessionImplementor session, ISet<T> original) : base(session, original)
        {
        }

        public new bool Add(T item)
        {
            if (!base.Add(item))
                return false;
            Zglos(NotifyCollectionChangedAction.Add, item);
            return true;
        }

        void ICollection<T>.Add(T item)
        {
            Add(item);
        }

        public new bool Remove(T item)
        {
            if (!base.Remove(item))
                return false;
            Zglos(NotifyCollectionChangedAction.Remove, item);
            return true;
        }

        private void Zglos(NotifyCollectionChangedAction akcja, T element)
        {
            if (CollectionChanged != null)
                CollectionChanged(this, new NotifyCollectionChangedEventArgs(akcja, element));
        }
    }
}
