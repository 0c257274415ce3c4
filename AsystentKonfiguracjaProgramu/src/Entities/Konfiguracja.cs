/*
 * Gathers the program's configuration sections (schedule, general, day signals, proxy and login)
 * into one object that raises PropertyChanged. Each setter except the login one subscribes
 * Konfiguracja to the new section's own PropertyChanged and re-raises those events unchanged, so a
 * listener on Konfiguracja hears edits made deep inside any wired section. Replacing a whole
 * section raises an event with this object as sender. Listeners can tell which section changed by
 * checking the sender of an event.
 */
using System.ComponentModel;
using System.Linq.Expressions;
using ConfigurableProxy.Entities;

namespace AsystentKonfiguracjaProgramu.Entities
{
    /// <summary>
    /// Konfiguracja
    /// </summary>
    public class Konfiguracja : INotifyPropertyChanged
    {
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The sender is passed through rather than fixed to this, so forwarded events keep the
        /// section object as sender together with that section's own property name.
        /// </summary>
        private void NotifyPropertyChanged(object sender, string propertyName)
        {
            // With no subscribers the event is null and nothing is raised; this is always the case
            // during the constructor, since nobody can subscribe before it returns.
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The four handlers below are identical pass-throughs; they are kept separate so each
        /// setter can detach and attach its own handler by identity.
        /// </summary>
        private void ConfigTerminarza_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, e.PropertyName);
        }

        private void OgolnaKonfiguracja_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, e.PropertyName);
        }

        private void SygnalyDnia_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, e.PropertyName);
        }

        private void ProxyConfig_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged(sender, e.PropertyName);
        }

        #endregion

        KonfiguracjaTerminarza _KonfiguracjaTerminarza;
        /// <summary>
        /// Konfiguracja terminarza
        /// </summary>
        public KonfiguracjaTerminarza KonfiguracjaTerminarza
        {
            get
            {
                return this._KonfiguracjaTerminarza;
            }
            set
            {
                // The value must not be null, because the next line subscribes to its event and
                // would throw on null.
                this._KonfiguracjaTerminarza = value;
                // Removing before adding keeps at most one copy of this handler on the section
                // when the same object is assigned again, so each inner change is forwarded once
                // rather than twice.
                this._KonfiguracjaTerminarza.PropertyChanged -= ConfigTerminarza_PropertyChanged;
                this._KonfiguracjaTerminarza.PropertyChanged +=ConfigTerminarza_PropertyChanged;
                // The property name comes from a lambda passed to a helper instead of a string
                // literal, with this object as sender.
                this.NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<Konfiguracja>.GetName(p => p.KonfiguracjaTerminarza));
            }
        }

        KonfiguracjaOgolna _KonfiguracjaOgolna;
        /// <summary>
        /// Konfiguracja ogólna
        /// </summary>
        public KonfiguracjaOgolna KonfiguracjaOgolna
        {
            get
            {
                return this._KonfiguracjaOgolna;
            }
            set
            {
                this._KonfiguracjaOgolna = value;
                this._KonfiguracjaOgolna.PropertyChanged -= OgolnaKonfiguracja_PropertyChanged;
                this._KonfiguracjaOgolna.PropertyChanged += OgolnaKonfiguracja_PropertyChanged;
                this.NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<Konfiguracja>.GetName(p => p.KonfiguracjaOgolna));
            }
        }

        KonfiguracjaSygnalyDnia _KonfiguracjaSygnalyDnia;
        /// <summary>
        /// Konfiguracja sygnalów dnia
        /// </summary>
        public KonfiguracjaSygnalyDnia KonfiguracjaSygnalyDnia
        {
            get
            {
                return this._KonfiguracjaSygnalyDnia;
            }
            set
            {
                this._KonfiguracjaSygnalyDnia = value;
                this._KonfiguracjaSygnalyDnia.PropertyChanged -= SygnalyDnia_PropertyChanged;
                this._KonfiguracjaSygnalyDnia.PropertyChanged += SygnalyDnia_PropertyChanged;
                this.NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<Konfiguracja>.GetName(p => p.KonfiguracjaSygnalyDnia));
            }
        }

        ProxyConfig _KonfiguracjaProxy;
        /// <summary>
        /// Konfiguracja proxy
        /// </summary>
        public ProxyConfig KonfiguracjaProxy
        {
            get
            {
                return this._KonfiguracjaProxy;
            }
            set
            {
                _KonfiguracjaProxy = value;
                _KonfiguracjaProxy.PropertyChanged -= ProxyConfig_PropertyChanged;
                _KonfiguracjaProxy.PropertyChanged += ProxyConfig_PropertyChanged;
                this.NotifyPropertyChanged(this, ClassExtensionProject.MembersOf<Konfiguracja>.GetName(p => p.KonfiguracjaProxy));
            }
        }

        KonfiguracjaLogowania _KonfiguracjaLogowania;
        /// <summary>
        /// Konfiguracja logowania
        /// </summary>
        public KonfiguracjaLogowania KonfiguracjaLogowania
        {
            get
            {
                return this._KonfiguracjaLogowania;
            }
            set
            {
                // This setter only stores the value: assigning it raises no event, and changes
                // inside the login section are not forwarded.
                this._KonfiguracjaLogowania = value;
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public Konfiguracja()
        {
            // Every section is created here so none of the properties starts out null; the events
            // raised by these assignments reach no one yet.
            this.KonfiguracjaTerminarza = new KonfiguracjaTerminarza();
            this.KonfiguracjaOgolna = new KonfiguracjaOgolna();
            this.KonfiguracjaProxy = new ProxyConfig();
            this.KonfiguracjaLogowania = new KonfiguracjaLogowania();
            this.KonfiguracjaSygnalyDnia = new KonfiguracjaSygnalyDnia();
        }
    }
}
