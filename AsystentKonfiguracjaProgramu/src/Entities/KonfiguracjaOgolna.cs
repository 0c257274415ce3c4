/*
 * Holds the program's general settings (searched service, sound and volume, voice announcements,
 * always-show flags for news and forum comments, the bar's docking edge, module pin sounds,
 * Windows look and subject kind) and reports each change through INotifyPropertyChanged so bound
 * views can refresh. Every setter follows the same path: it ignores a value equal to the stored
 * one, stores the new value, builds at runtime an expression tree that calls the property's own
 * getter, hands it to MembersOf<KonfiguracjaOgolna>.GetName and raises PropertyChanged with the
 * returned name through OnPropertyChanged. The only setter that changes other properties is
 * OdtwarzajDzwieki, which clears three voice-announcement flags when sound is off.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.ComponentModel;
using System.Reflection;
using AsystentKonfiguracjaProgramu.Enums;
using ClassExtensionProject;
using System.Windows;
using AsystentKonfiguracjaProgramu.Klasy;

namespace AsystentKonfiguracjaProgramu.Entities
{
    /// <summary>
    /// Fields start at their type defaults (false, 0, null, the enums' zero values) except the
    /// module list, which starts empty, so a fresh instance reports sound off and no announcements
    /// until its setters are called.
    /// </summary>
    public class KonfiguracjaOgolna : INotifyPropertyChanged
    {
        /// <summary>
        /// Stays null while nothing is subscribed, which is why OnPropertyChanged checks it before
        /// raising.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts as null; the setter's comparison decides how null and empty strings are told
        /// apart.
        /// </summary>
        string m_przeszukiwanySerwis;
        bool m_OdtwarzajDzwieki;
        /// <summary>
        /// No setter or getter limits this value's range.
        /// </summary>
        int m_PoziomGlosnosci;
        bool m_PokazOknoPowitalnePoUruchomieniuProgramu;
        bool m_InformujGlosowoOPelnejGodzinie;
        bool m_InformujGlosowoOSygnalachDnia;
        bool m_InformujGlosowoOAktualnosciach;
        bool m_InformujGlosowoOKomentarzForum;
        bool m_InformujGlosowoOUruchomieniuProgramu;
        /// <summary>
        /// Backs ZawszePokazujKomunikatAktualnosci; field and property names differ, so a rename
        /// must follow the getter, setter and reflection string together.
        /// </summary>
        bool m_InformujZawszeOAktualnosciach;
        /// <summary>
        /// Backs ZawszePokazujKomunikatKomentarzForum under a different name.
        /// </summary>
        bool m_InformujZawszeOKomentarzachZForum;
        /// <summary>
        /// Backs PokazujPineski, not a property with a matching name.
        /// </summary>
        bool m_OdtwarzajPinskiModulu;
        /// <summary>
        /// Initialized here so ListaModulPineska is not null on a fresh instance; only assigning
        /// null through the setter makes it null.
        /// </summary>
        List<ModulPineska> m_listaModulPineska = new List<ModulPineska>();
        bool m_WygladProgramu_Dostosuj;
        /// <summary>
        /// Kept apart from the Selected flag below: setting the kind never changes that flag, and
        /// the reverse holds too.
        /// </summary>
        ApplicationSubjectKind applicationSubjectKind;
        bool m_applicationSubjectKindSelected;

        #region Ogolne / ogólne

        /// <summary>
        /// The text value this setting stores; it has no validation, so any string or null is
        /// accepted.
        /// </summary>
        public string PrzeszukiwanySerwis
        {
            get
            {
                return m_przeszukiwanySerwis;
            }
            set
            {
                // The two-string String.Compare is culture-sensitive and case-sensitive; null
                // sorts before any string and two nulls compare equal, so assigning null over null
                // raises nothing, assigning "" over null returns -1 and raises a change, and "abc"
                // over "ABC" also raises one.
                if (String.Compare(m_przeszukiwanySerwis, value) != 0)
                {

                    // Stored before notifying so handlers that read the property back see the new
                    // value.
                    m_przeszukiwanySerwis = value;
                    // Builds the lambda x => x.PrzeszukiwanySerwis by finding the getter through
                    // its compiler-generated name "get_PrzeszukiwanySerwis"; if the property is
                    // renamed without this string, GetMethod returns null and Expression.Property
                    // throws ArgumentNullException after the field was already stored.
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<string>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, string>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_PrzeszukiwanySerwis")),
                                     parameter)));
                }
            }
        }

        #endregion

        #region Dźwięk / Dzwiek

        /// <summary>
        /// Jeżeli program ma odtwarzać dźwięki.
        /// </summary>
        public bool OdtwarzajDzwieki
        {
            get
            {
                return m_OdtwarzajDzwieki;
            }
            set
            {
                // Only a differing value stores and notifies; the clearing step below runs either
                // way.
                if (m_OdtwarzajDzwieki != value)
                {
                    m_OdtwarzajDzwieki = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_OdtwarzajDzwieki")),
                                     parameter)));
                }

                // Sits outside the change check, so every assignment of false, even a repeated
                // one, re-clears the flags; InformujGlosowoOAktualnosciach and
                // InformujGlosowoOKomentarzForum are left as they were, and assigning true
                // restores nothing.
                if (!m_OdtwarzajDzwieki)
                {
                    // Goes through the setters rather than the fields so each flag raises its own
                    // notification, and only if it was still true; these arrive after the
                    // notification for OdtwarzajDzwieki itself.
                    InformujGlosowoPelnaGodzina = false;
                    InformujGlosowoOSygnalachDnia = false;
                    InformujGlosowoOUruchomieniuProgramu = false;
                }
            }
        }

        /// <summary>
        /// Poziom głośności.
        /// </summary>
        public int PoziomGlosnosci
        {
            get
            {
                return m_PoziomGlosnosci;
            }
            set
            {
                // Any int is accepted, negatives and values above any slider maximum included;
                // only a differing value notifies.
                if (m_PoziomGlosnosci != value)
                {
                    m_PoziomGlosnosci = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<int>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, int>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_PoziomGlosnosci")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        /// A plain flag with the usual change check; no other setter reads or clears it.
        /// </summary>
        public bool PokazOknoPowitalnePoUruchomieniuProgramu
        {
            get
            {
                return m_PokazOknoPowitalnePoUruchomieniuProgramu;
            }
            set
            {
                if (m_PokazOknoPowitalnePoUruchomieniuProgramu != value)
                {
                    m_PokazOknoPowitalnePoUruchomieniuProgramu = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_PokazOknoPowitalnePoUruchomieniuProgramu")),
                                     parameter)));
                }
            }
        }



        /// <summary>
        /// Czy funkcja ma informować głośno o pełnej godzinie.
        /// </summary>
        public bool InformujGlosowoPelnaGodzina
        {
            get
            {
                return m_InformujGlosowoOPelnejGodzinie;
            }
            set
            {
                // Can be set true again while OdtwarzajDzwieki is false; the clearing happens only
                // when OdtwarzajDzwieki is assigned.
                if (m_InformujGlosowoOPelnejGodzinie != value)
                {
                    m_InformujGlosowoOPelnejGodzinie = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_InformujGlosowoPelnaGodzina")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        /// Czy program ma informować głośno sygnałach dnia.
        /// </summary>
        public bool InformujGlosowoOSygnalachDnia
        {
            get
            {
                return m_InformujGlosowoOSygnalachDnia;
            }
            set
            {
                // Also cleared through this setter whenever OdtwarzajDzwieki is assigned false.
                if (m_InformujGlosowoOSygnalachDnia != value)
                {
                    m_InformujGlosowoOSygnalachDnia = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_InformujGlosowoOSygnalachDnia")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        //  Czy program ma informować głośno o aktualnościach.
        /// </summary>
        public bool InformujGlosowoOAktualnosciach
        {
            get
            {
                return m_InformujGlosowoOAktualnosciach;
            }
            set
            {
                // Unlike three of the voice flags, this one is not cleared when sound is turned
                // off.
                if (m_InformujGlosowoOAktualnosciach != value)
                {
                    m_InformujGlosowoOAktualnosciach = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_InformujGlosowoOAktualnosciach")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        //  Czy komunikat ma informować głośno o Komentarzach z Forum.
        /// </summary>
        public bool InformujGlosowoOKomentarzForum
        {
            get
            {
                return m_InformujGlosowoOKomentarzForum;
            }
            set
            {
                // Likewise left alone when OdtwarzajDzwieki becomes false.
                if (m_InformujGlosowoOKomentarzForum != value)
                {
                    m_InformujGlosowoOKomentarzForum = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_InformujGlosowoOKomentarzForum")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        //  Czy program ma informować głośno o uruchomieniu programu.
        /// </summary>
        public bool InformujGlosowoOUruchomieniuProgramu
        {
            get
            {
                return m_InformujGlosowoOUruchomieniuProgramu;
            }
            set
            {
                // The third flag OdtwarzajDzwieki clears when assigned false.
                if (m_InformujGlosowoOUruchomieniuProgramu != value)
                {
                    m_InformujGlosowoOUruchomieniuProgramu = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_InformujGlosowoOUruchomieniuProgramu")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        /// Informuje zawsze o Aktualnościach. Nawet jak są takie same z poprzednimi.
        /// </summary>
        public bool ZawszePokazujKomunikatAktualnosci
        {
            get
            {
                return m_InformujZawszeOAktualnosciach;
            }
            set
            {
                // The early return is the same equality check the other setters wrap in an if; a
                // repeated value raises nothing.
                if (m_InformujZawszeOAktualnosciach == value) return;
                m_InformujZawszeOAktualnosciach = value;
                var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                OnPropertyChanged(
                 MembersOf<KonfiguracjaOgolna>
                 .GetName<bool>(
                   Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                     Expression.Property(parameter,
                                 typeof(KonfiguracjaOgolna).GetMethod("get_ZawszePokazujKomunikatAktualnosci")),
                                 parameter)));

            }
        }

        /// <summary>
        /// Informuje zawsze o Komentarzach z forum. Nawet jak są takie same co przedtem.
        /// </summary>
        public bool ZawszePokazujKomunikatKomentarzForum
        {
            get
            {
                return m_InformujZawszeOKomentarzachZForum;
            }
            set
            {
                // Same early-return pattern as ZawszePokazujKomunikatAktualnosci.
                if (m_InformujZawszeOKomentarzachZForum == value) return;
                m_InformujZawszeOKomentarzachZForum = value;
                var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                OnPropertyChanged(
                 MembersOf<KonfiguracjaOgolna>
                 .GetName<bool>(
                   Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                     Expression.Property(parameter,
                                 typeof(KonfiguracjaOgolna).GetMethod("get_ZawszePokazujKomunikatKomentarzForum")),
                                 parameter)));
            }
        }

        #endregion

        #region Pasek programu / PaskProgramu


        /// <summary>
        /// Holds the enum's zero value until first assigned, because it has no initializer.
        /// </summary>
        AppBarEdge m_PaskProgramu_Kierunek;
        /// <summary>
        /// Informuje z którego kierunku ma być dostawiony pasek programu.
        /// </summary>
        public AppBarEdge LokalizacjaPaskaProgramu
        {
            get
            {
                return m_PaskProgramu_Kierunek;
            }
            set
            {
                // Enum values compare by their underlying number, so only a different member
                // notifies.
                if (m_PaskProgramu_Kierunek != value)
                {
                    m_PaskProgramu_Kierunek = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<AppBarEdge>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, AppBarEdge>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_LokalizacjaPaskaProgramu")),
                                     parameter)));
                }
            }
        }


        #endregion

        #region Piski / Piski programu / Piski modułów programu

        /// <summary>
        /// Informuje czy program ma odtwarzać dźwięki modulu programu.
        /// </summary>
        public bool PokazujPineski
        {
            get
            {
                return m_OdtwarzajPinskiModulu;
            }
            set
            {
                // The property name and the backing field name describe different things; the
                // reflection string below must use the property name.
                if (m_OdtwarzajPinskiModulu != value)
                {
                    m_OdtwarzajPinskiModulu = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<bool>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, bool>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_PokazujPineski")),
                                     parameter)));
                }
            }
        }

        /// <summary>
        /// Lista zawierająca moduły dźwiękowe.
        /// </summary>
        public List<ModulPineska> ListaModulPineska
        {
            get { return m_listaModulPineska; }
            set
            {
                // This is a reference comparison: adding or removing items in the current list
                // raises nothing, while assigning a new list with the same contents does raise a
                // change.
                if (m_listaModulPineska != value)
                {
                    m_listaModulPineska = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    // The type argument of GetName and of Func must match the property's type, or
                    // Expression.Lambda throws ArgumentException when the body's type differs from
                    // the delegate's return type.
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<List<ModulPineska>>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, List<ModulPineska>>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_ListaModulPineska")),
                                     parameter)));

                }
            }
        }
        #endregion

        #region Wygląd programu / WygladProgramu

        /// <summary>
        /// Czy program ma się dostosować się dostosować do interfejsu użytkownika w systemie Windows.
        /// </summary>
        public bool DostosujDoInterfejsuWindows
        {
            get
            {
                return m_WygladProgramu_Dostosuj;
            }
            set
            {
                // Boolean below is the same type as bool, so this setter builds the same shape of
                // lambda as the other flag setters.
                if (m_WygladProgramu_Dostosuj != value)
                {
                    m_WygladProgramu_Dostosuj = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<Boolean>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, Boolean>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_DostosujDoInterfejsuWindows")),
                                     parameter)));
                }
            }
        }
        #endregion

        #region Użytkownik / Użytkownik

        /// <summary>
        /// Program działa dla...
        /// </summary>
        public ApplicationSubjectKind ApplicationSubjectKind
        {
            get
            {
                return applicationSubjectKind;
            }
            set
            {
                // Changing the kind does not set ApplicationSubjectKindSelected; a caller that
                // needs both must assign both.
                if (applicationSubjectKind != value)
                {
                    applicationSubjectKind = value;

                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    // Notifies with the property name only; ApplicationSubjectKindSelected gets no
                    // notification from this change.
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<ApplicationSubjectKind>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, ApplicationSubjectKind>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_ApplicationSubjectKind")),
                                     parameter)));
                }
            }
        }


        /// <summary>
        /// Nowe ładne :) PropertyChanged
        /// </summary>
        /// <param name="prop"></param>
        private void OnPropertyChanged(string prop)
        {
            // Without this check, raising with no subscribers would throw NullReferenceException,
            // since the event field is null then.
            if (PropertyChanged != null)
            {
                // The sender is always this instance; the name is whatever string the setter
                // passed, so listeners match on that exact text.
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }

        /// <summary>
        /// Informuje czy program działa dla użytkownika końcowego czy w trybie firmowym. Czy dal nich czy dla jakiegoś pracownika (użytkownikiem w takim wypadku będzie pracownik).
        /// </summary>
        public bool ApplicationSubjectKindSelected
        {
            get
            {
                return m_applicationSubjectKindSelected;
            }
            set
            {
                // Set independently of ApplicationSubjectKind; assigning the same value twice
                // raises nothing.
                if (m_applicationSubjectKindSelected != value)
                {
                    m_applicationSubjectKindSelected = value;
                    var parameter = Expression.Parameter(typeof(KonfiguracjaOgolna));
                    OnPropertyChanged(
                     MembersOf<KonfiguracjaOgolna>
                     .GetName<Boolean>(
                       Expression.Lambda<Func<KonfiguracjaOgolna, Boolean>>(
                         Expression.Property(parameter,
                                     typeof(KonfiguracjaOgolna).GetMethod("get_ApplicationSubjectKindSelected")),
                                     parameter)));
                }
            }
        }

        #endregion

    }
}
