using App.Bootstrap;
using System.Linq;
using System.Windows;
using System.Security;
using AsystentBazaDanych.Entities.Swieta;
using NHibernate;
using AsystentBazaDanych;
using System.Runtime.CompilerServices;
using System.ServiceModel;

namespace HolidayAssistant
{
    /// <summary>
    /// Synchronizacja świąt z serwisem
    /// </summary>
    class InstanceHolder
    {
        /// <summary>
        /// Instancja statyczna tej klasy
        /// </summary>
        static volatile InstanceHolder instance = null;
        /// <summary>
        /// The lock object is created in the static constructor, so it exists before GetInstance
        /// can first use it.
        /// </summary>
        static readonly object syncRoot;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static InstanceHolder()
        {
            Bootstrap2.Initialize();
            syncRoot = new object();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static InstanceHolder GetInstance() // Instance
        {
            // Scalanie singletonów w oddzielnych wątkach może spowodować nadpisanie pierwszego stworzonego obiektu(pierwszy null i jest null w drugim wątku)
            if (instance == null)
            {
                // Section critical, sekcja krytyczna
                lock (syncRoot)
                {
                    // dlatego drugi null
                    if (instance == null)
                        instance = new InstanceHolder();
                }
            }

            return instance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private InstanceHolder()
        {
            Bootstrap2.Initialize();
        }

        /// <summary>
        /// Pobranie wszystkich świąt z serwisu i zastąpienie nimi świąt zapisanych w bazie
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SynchronizeHolidays()
        {
            // Every exception from the session, the service call or the database ends here and is
            // discarded, so the caller never learns whether the holidays were replaced.
            try
            {
                ISession session = NHibernateSessionManager.Instance.GetSession();

                try
                {
                    using (TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient serwis = (new TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient()))
                    {
                        TalviRix.NordazoAsystentSerwisReference.Swieta[] swieta = null;

                        // The download finishes before anything is deleted, so a failed call
                        // leaves the stored holidays untouched.
                        swieta = serwis.PobierzSwietaWszystkie();

                        // A null or empty list is no replacement, so the stored holidays stay.
                        if (swieta == null || !swieta.Any())
                            return;

                        // Deletion and insertion run in one transaction: if saving fails, the
                        // delete is rolled back with it.
                        using (ITransaction transaction = session.BeginTransaction())
                        {
                            // usunięcie dotychczas zapisanych świąt
                            var allSwieta = AsystentBazaDanych.Entities.Swieta.Swieto.GetAll(session);
                            if (allSwieta != null && allSwieta.Any())
                            {
                                foreach (var swieto in allSwieta)
                                    session.Delete(swieto);
                            }

                            foreach (TalviRix.NordazoAsystentSerwisReference.Swieta swieto in swieta)
                            {
                                // Only these five fields are copied; the stored entity
                                // gets no identifier or other values from the service
                                // record.
                                var sww = new AsystentBazaDanych.Entities.Swieta.Swieto();
                                sww.Dzien = swieto.Dzien;
                                sww.Miesiac = swieto.Miesiac;
                                sww.Rok = swieto.Rok;
                                sww.Nazwa = swieto.Nazwa;
                                sww.IdTypSwieta = swieto.IdTypSwieta;
                                session.Save(sww);
                            }

                            transaction.Commit();
                        }
                    }
                }
                finally
                {
                    // The session is disposed even on failure, so each call opens a fresh session
                    // from the manager.
                    if (session != null)
                        session.Dispose();
                }
            }
            catch
            {
            }
        }
    }
}
