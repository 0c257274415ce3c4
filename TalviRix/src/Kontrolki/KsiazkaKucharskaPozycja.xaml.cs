/*
 * Displays one RSS_Pozycje entry by making it the control's DataContext. Clicking the title opens
 * the entry's link only when it is an absolute http or https address. Clicking the image raises
 * OnMouseUp so the hosting code can react.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsystentBazaDanych.Entities.PoGodzinach;
using ClassExtensionProject;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Interaction logic for KsiazkaKucharskaPozycja.xaml
    /// </summary>
    public partial class KsiazkaKucharskaPozycja : UserControl, INotifyPropertyChanged
    {
        RSS_Pozycje pozycja;

        public RSS_Pozycje Pozycja
        {
            get { return pozycja; }
            set
            {
                // DataContext is replaced first, so XAML bindings switch to the new entry.
                // PropertyChanged is raised afterwards.
                this.DataContext = value;
                pozycja = value;
                OnPropertyChanged(this, MembersOf<KsiazkaKucharskaPozycja>.GetName(x => x.Pozycja));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(object sender, string propertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }

        public KsiazkaKucharskaPozycja()
        {
            InitializeComponent();
        }

        private void KsiazkaKucharskaPozycja_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Tytul_MouseUp(object sender, MouseButtonEventArgs e)
        {
            Uri link;
            // A relative or malformed RP_Link fails TryCreate, and any scheme other than http or
            // https is rejected. Only web addresses reach Process.Start.
            if (Uri.TryCreate(Pozycja.RP_Link, UriKind.Absolute, out link)
                && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                Process.Start(link.AbsoluteUri);
        }

        public event EventHandler OnMouseUp;

        private void Obraz_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // The sender is the control itself, so a handler shared by several entries can tell
            // which one was clicked.
            if (OnMouseUp != null)
                OnMouseUp(this, EventArgs.Empty);
        }
    }
}
