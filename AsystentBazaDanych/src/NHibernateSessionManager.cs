using System;
using System.IO;
using FluentNHibernate.Cfg;
using FluentNHibernate.Cfg.Db;
using NHibernate;
using NHibernate.Tool.hbm2ddl;
using NHibernate.Validator.Cfg;
using NHibernate.Validator.Event;
using NHibernate.Validator.Engine;
using AsystentBazaDanych.Validation.Rules;
using ClassExtensionProject;
using AsystentBazaDanych.Entities.Terminarz;

namespace AsystentBazaDanych
{
    /// <summary>
    /// Holds the application's one session factory; every session and stateless session is opened
    /// from it.
    /// </summary>
    public class NHibernateSessionManager
    {
        #region Private properties

        private readonly ISessionFactory _sessionFactory;

        #endregion

        #region Constructor and Initialization

        /// <summary>
        /// Built the first time the class is touched, so the constructor runs once, and any
        /// exception it throws surfaces as a type initializer failure.
        /// </summary>
        public static readonly NHibernateSessionManager Instance = new NHibernateSessionManager();

        private NHibernateSessionManager()
        {
            if (_sessionFactory == null)
            {
                // Which factory is built depends only on whether the database file exists when the
                // instance is created.
                if (File.Exists(ASYSTENTUstawienia.Ustawienia.PlikBazaAsystentPelnaSciezka))
                {
                    _sessionFactory = CreateSessionFactorySqlLite();
                }
                else
                {
                    // The first start: the mapped factory creates the file and its schema
                    // (SchemaExport), so it is built before anything opens the file. SQLite
                    // creates no folders, so the roaming folder is made first.
                    Directory.CreateDirectory(ASYSTENTUstawienia.Ustawienia.KatalogUstawieniaUzytkownika);
                    _sessionFactory = CreateSessionFactorySqlLite();

                    // This factory has no mappings, so its sessions can run only raw SQL.
                    // tabele są usuwane tylko jeżeli nie istnieje plik bazy asystenta
                    try
                    {
                        using (ISession sesja = CreateSessionFactoryWithoutMappings().OpenSession())
                            sesja.CreateSQLQuery("DROP DATABASE Nauczyciele;").ExecuteUpdate();
                    }
                    catch (ADOException)
                    {
                        // SQLite has no DROP DATABASE; the new file holds no other tables anyway.
                    }
                }
            }
        }

        /// <summary>
        /// Zamyka sesję.
        /// </summary>
        public void CloseSessionFactory()
        {
            // Skips a factory that is already closed, so calling this again does nothing.
            if (Instance != null &&
                Instance._sessionFactory != null &&
                !Instance._sessionFactory.IsClosed)
            {
                Instance._sessionFactory.Close();
            }
        }

        /// <summary>
        /// Otwiera nową sesję.
        /// </summary>
        public ISession GetSession()
        {
            // Each call opens a new session, which the caller owns and must dispose.
            return _sessionFactory.OpenSession();
        }

        /// <summary>
        /// Otwiera nową bezstanową sesję.
        /// </summary>
        public IStatelessSession GetStatelessSession()
        {
            return _sessionFactory.OpenStatelessSession();
        }

        /// <summary>
        /// Inicjalizuje obiekt wzorca pojedynczego ({@link Instance}).
        /// </summary>
        public void Initialize()
        {
            // Touching Instance runs the constructor, so the factory is built now rather than on
            // first use; the returned session is not kept.
            NHibernateSessionManager.Instance.GetSession();
        }

        #endregion
        #region private methods

        /// <summary>
        /// Tworzy fabrykę sesji SQLite bez mapowań.
        /// </summary>
        private ISessionFactory CreateSessionFactoryWithoutMappings()
        {
            return Fluently.Configure()
                .Database(
                    SQLiteConfiguration.Standard
                        .UsingFile(ASYSTENTUstawienia.Ustawienia.PlikBazaAsystentPelnaSciezka)
                        )
                    .BuildSessionFactory();
        }

        /// <summary>
        /// Tworzy fabrykę sesji w oparciu o SQLite.
        /// </summary>
        private ISessionFactory CreateSessionFactorySqlLite()
        {
            return Fluently.Configure()
                .Database(
                    SQLiteConfiguration.Standard
                        .UsingFile(ASYSTENTUstawienia.Ustawienia.PlikBazaAsystentPelnaSciezka)
                        )
                        .Mappings(m => m.FluentMappings.AddFromAssemblyOf<NHibernateSessionManager>())
                        .ExposeConfiguration(
                            m =>
                            {
                                // Runs while the configuration is built. Export creates the
                                // tables, while update only adds what the mappings lack and keeps
                                // existing data.
                                if (!File.Exists(ASYSTENTUstawienia.Ustawienia.PlikBazaAsystentPelnaSciezka))
                                {
                                    // The arguments mean the script is not printed but is run
                                    // against the database.
                                    new SchemaExport(m).Create(false, true);
                                }
                                else
                                {
                                    new SchemaUpdate(m).Execute(false, true);
                                }

                                var validatorConfiguration = new NHibernate.Validator.Cfg.Loquacious.FluentConfiguration();
                                #region validatory
                                // The provider must be set before the engine is configured,
                                // because Validator reads it; while it is unset, Validate(Object)
                                // returns a single error instead of real results.
                                NHibernate.Validator.Cfg.Environment.SharedEngineProvider = new NHibernateSharedEngineProvider();
                                // External rules such as EventRules override attributes on the
                                // same member. Constraints are kept out of the generated schema.
                                NHibernate.Validator.Cfg.Environment.SharedEngineProvider.GetEngine()
                                    .Configure(validatorConfiguration
                                    .SetDefaultValidatorMode(ValidatorMode.OverrideAttributeWithExternal)
                                    .Register<EventRules, Event>()
                                    .IntegrateWithNHibernate.AvoidingDDLConstraints()
                                    .RegisteringListeners());

                                // Attaches the engine's listeners to this configuration, so
                                // entities are validated when NHibernate saves them.
                                ValidatorInitializer.Initialize(m, NHibernate.Validator.Cfg.Environment.SharedEngineProvider.GetEngine());
                                #endregion
                            }
                        )
                    .BuildSessionFactory();
        }
        #endregion
    }
}
