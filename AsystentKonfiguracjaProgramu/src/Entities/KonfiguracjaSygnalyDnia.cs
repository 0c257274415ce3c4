/*
 * Holds three settings (two flags and a GridSplitter position) that notify listeners through
 * INotifyPropertyChanged. Each setter stores a new value and raises PropertyChanged only when the
 * value differs from the current one, naming the property with MembersOf over a lambda. The
 * constructor sets the defaults.
 */
using System.ComponentModel;
using ClassExtensionProject;

namespace AsystentKonfiguracjaProgramu.Entities
{
    public class KonfiguracjaSygnalyDnia : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        bool _ZawszePokazujKomunikatMaszNowySygnal;
        public bool ZawszePokazujKomunikatMaszNowySygnal 
        {
            get
            {
                return _ZawszePokazujKomunikatMaszNowySygnal;
            }
            set
            {
                // Assigning the value the property already holds raises no event, so a binding
                // that writes back an unchanged value does not set off another notification.
                if (_ZawszePokazujKomunikatMaszNowySygnal != value)
                {
                    _ZawszePokazujKomunikatMaszNowySygnal = value;

                    OnPropertyChanged(MembersOf<KonfiguracjaSygnalyDnia>.GetName(x => x.ZawszePokazujKomunikatMaszNowySygnal));
                }
            }
        }

        bool _ZamknietoKomunikatSygnalyDnia;
        public bool ZamknietoKomunikatSygnalyDnia
        {
            get
            {
                return _ZamknietoKomunikatSygnalyDnia;
            }
            set
            {
                if (_ZamknietoKomunikatSygnalyDnia != value)
                {
                    _ZamknietoKomunikatSygnalyDnia = value;

                    OnPropertyChanged(MembersOf<KonfiguracjaSygnalyDnia>.GetName(x => x.ZamknietoKomunikatSygnalyDnia));
                }
            }
        }

        int _PozycjaGridSplitter;
        public int PozycjaGridSplitter
        {
            get
            {
                return _PozycjaGridSplitter;
            }
            set
            {
                if (_PozycjaGridSplitter != value)
                {
                    _PozycjaGridSplitter = value;

                    OnPropertyChanged(MembersOf<KonfiguracjaSygnalyDnia>.GetName(x => x.PozycjaGridSplitter));
                }
            }
        }

        void OnPropertyChanged(string name)
        {
            // With no subscribers the event is null, so the check keeps this call from throwing.
            if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        public KonfiguracjaSygnalyDnia()
        {
            // No handler can be attached yet, so these assignments raise no events.
            ZawszePokazujKomunikatMaszNowySygnal = true;
            PozycjaGridSplitter = 400;
            // The field already defaults to false, so this setter call changes nothing.
            ZamknietoKomunikatSygnalyDnia = false;
        }
    }
}
