using TalviRix;
using TalviRix.Aktywacja;
using TalviRix.AktywacjaWebService;
using TalviRix.DaneLogowania;
using TalviRix.DaneLogowania.Entites;
using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Logowanie;
using TalviRix.Okna;
using TalviRix.Rejestr;
using ASYSTENTUstawienia;
using TalreTra;
using TalreTra.Entities;
using TalreTra.LogowanieWebService;
using MyInfoDialog;
using ExceptionExtensionProject;
using ClassExtensionProject;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;

namespace TalviRix.Kontrolki
{
	/// <summary>
	/// Interaction logic for StrefaUzytkownika.xaml
	/// </summary>
	public partial class StrefaUzytkownika : UserControl, INotifyPropertyChanged
	{
		/// <summary>
		/// Określa moduł strefy użytkownika.
		/// </summary>
		internal ModulyAplikacji Modul { get; set; }
		/// <summary>
		/// Określa okno zawartości strefy użytkownika.
		/// </summary>
		public OknoZawartosc OknoZawartosc { get; set; }
		/// <summary>
		/// Nazwa zakładki, która ma zostać wybrana.
		/// </summary>
		string _adresWWW;
		/// <summary>
		/// Szerokość kontrolki.
		/// </summary>
		internal new double Width { get; set; }
		/// <summary>
		/// Wysokość kontrolki.
		/// </summary>
		double _height;
		/// <summary>
		/// Nazwa konta.
		/// </summary>
		string _nazwa;
		/// <summary>
		/// Numer abonenta.
		/// </summary>
		string _nrAbonenta;
		public string Nazwa
		{
			get { return _nazwa; }
			set { _nazwa = value; }
		}
		public string NrAbonenta
		{
			get { return _nrAbonenta; }
			set { _nrAbonenta = value; }
		}
		public event PropertyChangedEventHandler PropertyChanged;

		private Response<List<BookmarksFolder>> _listFolders;

		/// <summary>
		/// Setting this property always raises PropertyChanged, even when the same response object
		/// is assigned again.
		/// </summary>
		public Response<List<BookmarksFolder>> ListFolders
		{
			get { return _listFolders; }
			set {
				_listFolders = value;
				if (PropertyChanged != null)
					PropertyChanged(this,
						new PropertyChangedEventArgs(MembersOf<StrefaUzytkownika>.GetName(o => o.ListFolders)));
			}
		}

		/// <summary>
		/// Zwraca nazwę zakładki, która ma zostać wybrana.
		/// </summary>
		internal string GetSelectedTabName()
		{
			return _adresWWW;
		}

		/// <summary>
		/// Ustawia nazwę zakładki, która ma zostać wybrana.
		/// </summary>
		internal void SetSelectedTabName(string value)
		{
			_adresWWW = value;
		}

		/// <summary>
		/// Zwraca wysokość kontrolki.
		/// </summary>
		internal double GetHeight()
		{
			return _height;
		}

		/// <summary>
		/// Ustawia wysokość kontrolki.
		/// </summary>
		internal void SetHeight(double value)
		{
			_height = value;
		}

		/// <summary>
		/// Konstruktor.
		/// </summary>
		public StrefaUzytkownika()
		{
			InitializeComponent();
			PokazDaneKont(true);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> przycisku rejestracji w sklepie.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnSklepRejestracja_Click(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresSklepRejestracja.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> przycisku rejestracji na Forum.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnForumRejestracja_Click(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresForumRejestracja.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> przycisku sklepu.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnSklep_Click(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresSklep.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linku korzyści z konta na Forum.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkForumKorzysci_MouseUp(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresForumKontoKorzysci.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony strefy użytkownika:
		/// <see cref="linkTwojeDostepy"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojeDostepy_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoMojeDostepy.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkTwojProgramDruki"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojProgramDruki_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoMojeDruki.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkTwojeeFaktury"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojeeFaktury_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoMojeeFaktury.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkTwojeeBooki"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojeeBooki_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoMojeeBooki.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkTwojeNewslettery"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojeNewslettery_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoMojeNewslettery.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkTwojeZakladki"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkTwojeZakladki_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoTwojeZakladki.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkPomoc"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkPomoc_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoPomoc.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linku pomocy sklepu.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkPomocSklep_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoPomocNordazo.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla śledzonego linku strony: <see cref="linkWiecejKonto"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkWiecejKonto_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresLogowanieNordazoPl.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> dla obiektu <see cref="btnWylogujSerwisyPlatne"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnWylogujSerwisyPlatne_Click(object sender, RoutedEventArgs e)
		{
			// The button is disabled for the duration of the synchronous deactivation to block
			// repeated clicks. It is re-enabled on every path, including the error path.
			btnWylogujSerwisyPlatne.IsEnabled = false;
			// Deactivation writes to the registry, so missing access is reported up front instead
			// of attempting it.
			if (!AktywacjaAplikacji.HasRegistryAccess())
			{
				MyError.Pokaz(Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora, true);
			}
			else if (new AktywacjaAplikacji().Deactivate(ModulyAktywacji.SERWISY_PLATNE))
			{
				// Both timestamps are reset to a date far in the past, so any check comparing
				// against them treats the last open and the last signal as long ago. The same
				// reset is done after a successful paid login.
				OknoZawartosc.OknoGlowne.SetLastSyncTime(new DateTime(1900, 1, 1));
				OknoZawartosc.OknoGlowne.SetLastSignalTime(new DateTime(1900, 1, 1));
				// Saved credentials are restored after logout, so the login form is refilled if
				// remembering was enabled.
				PokazDaneKont(true);
			}
			btnWylogujSerwisyPlatne.IsEnabled = true;
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> dla obiektu <see cref="btnWylogujForum"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnWylogujForum_Click(object sender, RoutedEventArgs e)
		{
			btnWylogujForum.IsEnabled = false;
			if (AktywacjaAplikacji.HasRegistryAccess())
			{
				// Only the forum activation is removed here; the paid-services state and its
				// timestamps are left untouched.
				if (new AktywacjaAplikacji().Deactivate(ModulyAktywacji.FORUM))
					PokazDaneKont(true);
			}
			else
				MyError.Pokaz(Teksty.Bledy.Aktywacja.AktywacjaRejestrBrakUprawnienAdministratora, true);
			btnWylogujForum.IsEnabled = true;
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> dla obiektu <see cref="btnLogowanieForum"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnLogowanieForum_Click(object sender, RoutedEventArgs e)
		{
			ForumLoguj(txtLoginForum.Text.Trim(), txtHasloForum.Password.Trim(),
					RememberMeForum.IsChecked.GetValueOrDefault());
		}

		/// <summary>
		/// Logowanie do Forum.
		/// </summary>
		/// <param name="login">Login użytkownika.</param>
		/// <param name="haslo">Hasło użytkownika.</param>
		/// <param name="zapamietajLogowanie">Zapamiętanie danych logowania.</param>
		private void ForumLoguj(string login, string haslo, bool zapamietajLogowanie)
		{
			// The forum login goes through the same activation mechanism as the paid login. Module
			// 2 is the forum and module 1 is paid services, matching BuildActivationInfo(2) and
			// BuildActivationInfo(1) in PokazDaneKont.
			StatusOperacji.Status status;
			if (!WeryfikujPoleWejsciowe(login, haslo))
				return;
			AktywacjaAplikacji aktywacja = new AktywacjaAplikacji();
			AktywacjaAsystentInfo info = new AktywacjaAsystentInfo
			{
				Login = txtLoginForum.Text.Trim(),
				Haslo = txtHasloForum.Password.Trim(),
				Modul = 2
			};
			// When activation fails the method returns without saving credentials or refreshing
			// the view. Any error display is left to Activate.
			if (!aktywacja.Activate(info))
				return;
			// Credentials are saved only after a successful activation, so a wrong password is
			// never remembered.
			if (zapamietajLogowanie)
			{
				status = LoginDataHelper.SaveLoginData(login, haslo, zapamietajLogowanie, RodzajDanychLogowania.FORUM);
				if (!status.Success)
					MyError.Pokaz(status.Message, status.Details, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
			}
			PokazDaneKont(true);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>SelectionChanged</c> dla obiektu <see cref="Zakladki"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void Zakladki_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			string adres;
			TabControl tabControl;
			StackPanel naglowek;

			// An empty or null selected-tab name means no tab was requested, and the login tab
			// name is used as the default for the recent-tabs entry.
			if (string.IsNullOrEmpty(GetSelectedTabName()))
				adres = ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie;
			else
			{
				adres = GetSelectedTabName();
				if (adres == ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie)
				{
					// Assigning SelectedItem from inside this handler raises SelectionChanged
					// again synchronously when the item actually changes. The nested call sees the
					// same requested name, and re-selecting the already selected item raises
					// nothing more, so the recursion stops after one level.
					Zakladki.SelectedItem = tabItemLogowanie;
				}
				else if (adres == ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaUzytkownikaZakladkiUzytkownika)
				{
					Zakladki.SelectedItem = tabItemZakladkiUzytkownika;
				}
			}
			// The request is one-shot. It is cleared here so later manual tab switches are not
			// forced back to the requested tab. Note that it becomes the empty string, not null,
			// which matters for the check in LogujUzytkownika.
			SetSelectedTabName(string.Empty);

			var tabItemSelected = Zakladki.SelectedItem as TabItem;
			// The tab is read back from the control rather than from the requested name, so a user
			// click and a programmatic selection are handled the same way.
			if (tabItemSelected.Name == tabItemZakladkiUzytkownika.Name)
			{
				adres = ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaUzytkownikaZakladkiUzytkownika;
				// An empty paid-services key in the registry means no paid login. In that case
				// only the prompt is shown and the bookmarks service is not called.
				if (string.IsNullOrEmpty(ObslugaRejestru.PlatneKlucz))
				{
					YellowTextBlock.Visibility = Visibility.Visible;
					this.StackPannelLoggedUser.Visibility = Visibility.Collapsed;
				}
				else
				{
					this.SetBookamrksFolder();
					YellowTextBlock.Visibility = Visibility.Collapsed;
					this.StackPannelLoggedUser.Visibility = Visibility.Visible;
				}
			}

			// The login tab overrides whatever name was chosen above, so the recent-tabs entry
			// always matches the tab that is actually shown.
			if (tabItemSelected.Name == tabItemLogowanie.Name)
				adres = ZakladkiStrefaUzytkownikaNazwy.zakladkaStrefaLogowanie;

			OknoZawartosc.OknoGlowne.UpdateRecentTabs(adres, ModulyAplikacji.STREFA_UZYTKOWNIKA);

			// The sender is checked because only a TabControl sender has header colours to
			// refresh; other senders return after the recent-tabs update.
			tabControl = sender as TabControl;
			if (tabControl == null)
				return;
			foreach (TabItem tabItem in tabControl.Items)
			{
				naglowek = tabItem.Header as StackPanel;
				// Headers that are not StackPanels, such as the FAQ TextBlock header, are skipped
				// and keep their own colour.
				if (naglowek == null)
					continue;
				if (tabItem.IsSelected)
					TextBlock.SetForeground(naglowek, new SolidColorBrush(Colors.Black));
				else
					TextBlock.SetForeground(naglowek, new SolidColorBrush(Colors.White));
			}
		}
		#region File bookmarks

		public void SetBookamrksFolder()
		{
			// In the designer there is no service or registry to query, so the call is skipped to
			// keep the designer usable.
			if (DesignerProperties.GetIsInDesignMode(this))
				return;
			var url = Logowanie.Logowanie.UstawAdresSpersonalizowanyZakladki(Adresy.BookmarksFolders.adres);
			// The response is stored through the property first so that listeners get notified
			// even when the call failed and Status is false.
			ListFolders = new ListFolders().GetListBookamrksFolders(url);
			var folders = ListFolders.Content;
			// On failure the previous ItemsSource and visibility are left as they were; nothing is
			// cleared.
			if (!ListFolders.Status)
				return;
			this.ItemsControlFirst.ItemsSource = folders;
			// This counts the bookmarks across all folders, not the folders themselves. For
			// example, folders holding 3 and 0 bookmarks give 3, and the list is shown including
			// the empty folder.
			var i = 0;
			foreach (var item in folders)
			{
				i += item.Bookmarks.Count;
			}
			if (i > 0)
			{
				// The count is placed between two text fragments, so both fragments must carry
				// their own spacing.
				NumberOfBookmarks.Text = ZakladkiStrefaUzytkownikaTresci.InfoTextWithCount + i + ZakladkiStrefaUzytkownikaTresci.ForCurrentProgram;
				InfoAboutBookmarks.Visibility = Visibility.Collapsed;
				ItemsControlFirst.Visibility = Visibility.Visible;
			}
			else
			{
				InfoAboutBookmarks.Visibility = Visibility.Visible;
				ItemsControlFirst.Visibility = Visibility.Collapsed;
			}
		}
		#endregion

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linku konta na Forum.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void linkMojeKontoForum_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresForumMojeKonto.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseDown</c> dla linku logowania.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void linkLogin_MouseDown(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresLogowanieNordazoPl.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla etykiety przypomnienia hasła.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkZapomnialemHaslo_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoPrzypomnijHaslo.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla etykiety przypomnienia hasła do Forum.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkForumZapomnialemHaslo_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresForumPrzypomnijHaslo.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla etykiety rejestracji konta.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void linkNieMamKonta_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoRejestracja.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> przycisku rejestracji konta.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void btnKontoRejestracja_Click(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoRejestracja.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> dla przycisku <see cref="btnLogowaniePlatne" />.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Argumenty zdarzenia.</param>
		private void btnLogowanieplatne_Click(object sender, RoutedEventArgs e)
		{
			// The window owner is null here, so dialogs fall back to the application main window
			// or to OknoZawartosc. The selected user is discarded.
			ZalogujNaKonto(((string)txtLoginPlatne.Text).Trim(), ((string)txtHasloPlatne.Password).Trim(),
					RememberMePlatne.IsChecked.GetValueOrDefault(),null,out _);
		}
		/// <summary>
		/// Logowanie do konta w serwisach platnych aplikacji asystent w aplikacji.
		/// </summary>
		/// <param name="login">Login użytkownika.</param>
		/// <param name="password">Hasło użytkownika.</param>
		/// <param name="remember">Określa czy mają zostać zapamiętane dane logowania użytkownika, przekazywane w parametrach <c>login</c> oraz
		/// <c>password</c>.</param>
		/// <param name="parentWindow">Referencja do okna, które ma być właścicielem.</param>
		/// <param name="selectedUser">Login aktualnie zalogowanego użytkownika.</param>
		public void ZalogujNaKonto(string login, string password, bool remember,Window parentWindow,out string selectedUser)
		{
			// The button stays disabled while the login and account-service calls run
			// synchronously on the UI thread.
			btnLogowaniePlatne.IsEnabled = false;
			bool logowanieUzytkownika = LogujUzytkownika(login, password, remember, parentWindow, out selectedUser);
			// The login result is passed on as the restore flag. After a failed login the saved
			// credentials are not reloaded, so what the user typed stays in the boxes.
			PokazDaneKont(logowanieUzytkownika);
			btnLogowaniePlatne.IsEnabled = true;
		}
		/// <summary>
		/// Logowanie do konta w serwisach platnych aplikacji asystent.
		/// </summary>
		/// <param name="login">Login użytkownika.</param>
		/// <param name="password">Hasło użytkownika.</param>
		/// <param name="remember">Określa czy mają zostać zapamiętane dane logowania użytkownika, przekazywane w parametrach <c>login</c> oraz
		/// <c>password</c>.</param>
		/// <param name="parentWindow">Referencja do okna, które ma być właścicielem.</param>
		/// <param name="selectedUser">Login aktualnie zalogowanego użytkownika.</param>
		private bool LogujUzytkownika(string login, string password, bool remember,Window parentWindow,out string selectedUser)
		{
			bool loggedIn = false;
			bool daneKontaPoprawne = false;
			selectedUser = null;

			if (!WeryfikujPoleWejsciowe(login, password))
				return false;

			// The account manager is created with this program's application kind; its login
			// result drives which of the branches below runs.
			AccountManager accountManager = new AccountManager(TalreTra.Enums.ApplicationKind.ASYSTENT_NORDAZO);
			LoginStatus loginAccountStatus = accountManager.Login(login, password);

			if (loginAccountStatus.Status.Success)
			{
				daneKontaPoprawne = true;
			}
			else if (loginAccountStatus.AccountNeddsToBeUpdated)
			{
				StatusOperacji.Status completionStatus = accountManager.DataCompletionWindowShow(ref loginAccountStatus, accountManager,
					parentWindow ?? Application.Current.MainWindow);
				if (!completionStatus.Success)
				{
					if (!string.IsNullOrEmpty(completionStatus.Message))
						MyError.Pokaz(completionStatus.Message, completionStatus.Details, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
				}
				else if (loginAccountStatus.Status.Success)
				{
					if (loginAccountStatus.AccountCompletion != null)
					{
						login = loginAccountStatus.AccountCompletion.email;
						password = loginAccountStatus.AccountCompletion.password;
						txtLoginPlatne.Text = login;
						txtHasloPlatne.Password = password;
						daneKontaPoprawne = true;
					}
				}
				else if (!string.IsNullOrEmpty(loginAccountStatus.Status.Message))
				{
					MyError.Pokaz(loginAccountStatus.Status.Message, loginAccountStatus.Status.Details, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
				}
			}
			else if (loginAccountStatus.Accounts != null && loginAccountStatus.Accounts.Any())
			{
				if (accountManager.ShowInfoAboutExistingAccount(loginAccountStatus, parentWindow ?? OknoZawartosc, out selectedUser).Success
					&& Visibility == Visibility.Visible)
				{
					txtLoginPlatne.Text = selectedUser;
					txtHasloPlatne.Password = string.Empty;
					txtHasloPlatne.Focus();
				}
			}
			else if (!string.IsNullOrEmpty(loginAccountStatus.Status.Message))
			{
				MyError.Pokaz(loginAccountStatus.Status.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
			}

			// Activation is attempted only with credentials confirmed by the account service.
			// Every other path returns false and shows nothing more than the messages above.
			if (!daneKontaPoprawne)
				return loggedIn;

			AktywacjaAplikacji aktywacja = new AktywacjaAplikacji();
			AktywacjaAsystentInfo aktywacjaInfo = new AktywacjaAsystentInfo
			{
				Login = login,
				Haslo = password,
				Modul = 1
			};
			loggedIn = aktywacja.Activate(aktywacjaInfo);

			// Only a null tab name skips opening the page; the empty string left by
			// SelectionChanged still opens it.
			if (loggedIn && GetSelectedTabName() != null)
			{
				OknoZawartosc.OknoGlowne.SetLastSyncTime(new DateTime(1900, 1, 1));
				OknoZawartosc.OknoGlowne.SetLastSignalTime(new DateTime(1900, 1, 1));
				OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
				Logowanie.Logowanie.OtworzStrone(Adresy.AdresLogowanieNordazoPl.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
			}

			// The non-short-circuit & evaluates both operands, but both are plain bools, so the
			// result is the same as with &&.
			if (loggedIn & remember)
			{
				StatusOperacji.Status status = LoginDataHelper.SaveLoginData(login, password, remember, RodzajDanychLogowania.SERWISY_PLATNE);
				if (!status.Success)
					MyError.Pokaz(status.Message, status.Details, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
			}

			return loggedIn;
		}

		/// <summary>
		/// Przywraca zapamiętane dane logowania do serwisów płatnych.
		/// </summary>
		private void PrzywrocDaneLogowaniaSerwisyPlatne()
		{
			StoredLoginDataResult loginData;
			// Restoring is controlled by a stored flag that the Remember me check boxes toggle,
			// not by whether any data was saved.
			if (!LoginDataHelper.PayServicesLoginDataShouldBeRestored)
				return;
			loginData = LoginDataHelper.GetLoginData(RodzajDanychLogowania.SERWISY_PLATNE);
			// A failed read of saved paid credentials is shown to the user, whereas the forum
			// variant below ignores such a failure silently.
			if (!loginData.Status.Success)
			{
				MyError.Pokaz(loginData.Status.Message, loginData.Status.Details, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
				return;
			}
			txtLoginPlatne.Text = loginData.Login;
			txtHasloPlatne.Password = loginData.Password;
			// Setting IsChecked raises the Checked handler, which writes the restore flag again as
			// true; the value does not change.
			RememberMePlatne.IsChecked = true;
		}

		/// <summary>
		/// Przywraca zapamiętane dane logowania do Forum.
		/// </summary>
		private void PrzywrocDaneLogowaniaForum()
		{
			StoredLoginDataResult loginData;
			if (!LoginDataHelper.ForumLoginDataShouldBeRestored)
				return;
			loginData = LoginDataHelper.GetLoginData(RodzajDanychLogowania.FORUM);
			if (loginData.Status.Success)
			{
				txtLoginForum.Text = loginData.Login;
				txtHasloForum.Password = loginData.Password;
				RememberMeForum.IsChecked = true;
			}
		}

		/// <summary>
		/// Rozdziela wolne miejsce paska zakładek po równo między zakładki.
		/// </summary>
		private void DopasujSzerokoscZakladek()
		{
			// For example, a 360-wide bar holding 100, 100 and 60 gives (360 - 260) / 2 = 50, so
			// both tabs become 150 wide. Because this runs on every PokazDaneKont call, later
			// calls find a difference of 0 and the widths stay stable. The FAQ header width is not
			// changed.
			double szerokoscZakladek = Zakladki.Width;
			double szerokoscElementow = tabItemLogowanie.Width + tabItemZakladkiUzytkownika.Width + textFaq.Width;
			double roznica = (szerokoscZakladek - szerokoscElementow) / 2d;
			tabItemLogowanie.Width += roznica;
			tabItemZakladkiUzytkownika.Width += roznica;
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linku pomocy.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void linkNordazo_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresKontoPomoc.adres);
		}

		/// <summary>
		/// Obsługa zdarzenia <c>KeyDown</c> dla obiektu <see cref="txtHasloPlatne"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void txtHasloPlatne_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Return)
				return;
			// Return in the password box logs in just like the button; Handled stops the key from
			// reaching parent controls.
			ZalogujNaKonto(txtLoginPlatne.Text.Trim(), txtHasloPlatne.Password.Trim(),
					RememberMePlatne.IsChecked.GetValueOrDefault(), null, out _);
			e.Handled = true;
		}

		/// <summary>
		/// Obsługa zdarzenia <c>KeyDown</c> dla obiektu <see cref="txtHasloForum"/>.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void txtHasloForum_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key != Key.Return)
				return;
			this.ForumLoguj(txtLoginForum.Text.Trim(), txtHasloForum.Password.Trim(),
					this.RememberMeForum.IsChecked.GetValueOrDefault());
			e.Handled = true;
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linku formularza kontaktowego.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void linkWiecejForum_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoFormularzKontaktowy.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>MouseUp</c> dla linków Forum.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void linkMojeForum_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			// A forum user id of 0 means no forum login, so the public forum page is opened
			// without logging in.
			if (ObslugaRejestru.ForumIdUser == 0)
				Logowanie.Logowanie.OtworzStroneBezLogowania(Adresy.AdresForum.adres);
			else
				Logowanie.Logowanie.OtworzStrone(Adresy.AdresMojeForum.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		/// <summary>
		/// Obsługa zdarzenia <c>Click</c> przycisku zakładek użytkownika.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void btnTwojeZakladki_Click(object sender, RoutedEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.AdresKontoTwojeZakladki.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		private void RememberMePlatne_Checked(object sender, RoutedEventArgs e)
		{
			LoginDataHelper.SetPayServicesLoginDataShouldBeRestored(true);
		}

		private void RememberMePlatne_Unchecked(object sender, RoutedEventArgs e)
		{
			LoginDataHelper.SetPayServicesLoginDataShouldBeRestored(false);
		}

		private void RememberMeForum_Checked(object sender, RoutedEventArgs e)
		{
			LoginDataHelper.SetForumLoginDataShouldBeRestored(true);
		}

		private void RememberMeForum_Unchecked(object sender, RoutedEventArgs e)
		{
			LoginDataHelper.SetForumLoginDataShouldBeRestored(false);
		}
		private void StackPanelFAQ_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStrone(Adresy.LinkFaq.adres, OknoZawartosc.OknoGlowne.GetIsInitialized());
		}

		private void textBlockAbonent_MouseDown(object sender, MouseButtonEventArgs e)
		{
			// The label toggles only by comparing text literally. Any other starting text switches
			// to the "show" label on the first click.
			if (((TextBlock)sender).Text == "Wyświetl dane")
			{
				((TextBlock)sender).Text = "Ukryj dane";
			}
			else
			{
				((TextBlock)sender).Text = "Wyświetl dane";
			}
		}

		/// <summary>
		/// Wczytywanie nowej strony w przeglądarce.
		/// </summary>
		/// <param name="sender">Referencja do obiektu, z którego pochodzi zdarzenie.</param>
		/// <param name="e">Dane zdarzenia.</param>
		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			// The link opens in the system default browser, not inside the application; Handled
			// stops WPF's own navigation.
			System.Diagnostics.Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
			e.Handled = true;
		}

		/// <summary>
		/// Wyświetlanie danych kont serwisów płatnych i Forum.
		/// </summary>
		/// <param name="przywrocDaneLogowania">Określa czy przywrócić zapamiętane dane logowania niezalogowanych kont.</param>
		private void PokazDaneKont(bool przywrocDaneLogowania)
		{
			// Runs from the constructor before OknoZawartosc is assigned, so it must only use
			// controls of this view.
			WyswietlDaneLogowania odpowiedz;
			AktywacjaAplikacji aktywacja = new AktywacjaAplikacji();
			AktywacjaAsystentInfo info = aktywacja.BuildActivationInfo(1);

			// The panel binds to the activation info, so the Login shown in the logged-in view
			// comes from it.
			StackPanelSerwisyPlatne.DataContext = info;
			// An empty key means the paid services are not activated; the login form is shown and
			// optionally refilled from saved data.
			if (string.IsNullOrEmpty(info.Klucz))
			{
				if (przywrocDaneLogowania)
					PrzywrocDaneLogowaniaSerwisyPlatne();
				StackPanelSerwisyPlatneNiezalogowany.Visibility = Visibility.Visible;
				StackPanelSerwisyPlatneZalogowany.Visibility = Visibility.Collapsed;
			}
			else
			{
				StackPanelSerwisyPlatneNiezalogowany.Visibility = Visibility.Collapsed;
				StackPanelSerwisyPlatneZalogowany.Visibility = Visibility.Visible;
			}

			//sprawdź stan zalogowania
			try
			{
				// Any failure of the service call, including a timeout, is swallowed, and the
				// subscriber fields keep whatever they showed before.
				using (AppRegPortTypeClient service = new AppRegPortTypeClient())
				{
					odpowiedz = service.WyswietlDaneLogowania(info);
					if (odpowiedz.Status)
					{
						// Each field is shown only when the service both returns it and allows it
						// to be displayed; Nazwa and NrAbonenta keep their old values when hidden.
						if (odpowiedz.NazwaWyswietlanie != null && odpowiedz.NazwaWyswietlanie.CzyWyswietlic)
						{
							gridAbonent.Visibility = Visibility.Visible;
							textBlockAbonent.Text = odpowiedz.NazwaWyswietlanie.Zawartosc;
							Nazwa = odpowiedz.NazwaWyswietlanie.Zawartosc;
						}
						else
							gridAbonent.Visibility = Visibility.Collapsed;

						if (odpowiedz.NrAbonentaWyswietlanie != null && odpowiedz.NrAbonentaWyswietlanie.CzyWyswietlic)
						{
							gridNrAbonenta.Visibility = Visibility.Visible;
							textBlockNrAbonenta.Text = odpowiedz.NrAbonentaWyswietlanie.Zawartosc;
							NrAbonenta = odpowiedz.NrAbonentaWyswietlanie.Zawartosc;
						}
						else
							gridNrAbonenta.Visibility = Visibility.Collapsed;

						// For a subaccount with a visible subscriber number, the invoice,
						// newsletter and e-book links are hidden.
						if (odpowiedz.NrAbonentaWyswietlanie != null && odpowiedz.NrAbonentaWyswietlanie.CzyWyswietlic
							&& odpowiedz.SubkontoWyswietlanie)
						{
							linkTwojeeFaktury.Visibility = Visibility.Collapsed;
							linkTwojeNewslettery.Visibility = Visibility.Collapsed;
							linkTwojeeBooki.Visibility = Visibility.Collapsed;
						}
						else
						{
							linkTwojeeFaktury.Visibility = Visibility.Visible;
							linkTwojeNewslettery.Visibility = Visibility.Visible;
							linkTwojeeBooki.Visibility = Visibility.Visible;
						}
					}
				}
			}
			catch
			{
				//Błędy odczytu danych konta nie są zgłaszane.
			}

			info = aktywacja.BuildActivationInfo(2);
			StackPanelForum.DataContext = info;
			if (string.IsNullOrEmpty(info.Klucz))
			{
				StackPanelForumNiezalogowany.Visibility = Visibility.Visible;
				StackPanelForumZalogowany.Visibility = Visibility.Collapsed;
				if (przywrocDaneLogowania)
					PrzywrocDaneLogowaniaForum();
			}
			else
			{
				StackPanelForumNiezalogowany.Visibility = Visibility.Collapsed;
				StackPanelForumZalogowany.Visibility = Visibility.Visible;
			}

			// The tab widths are adjusted after every refresh; see the example in
			// DopasujSzerokoscZakladek.
			DopasujSzerokoscZakladek();
		}

		/// <summary>
		/// Weryfikuje pola wejściowe do poprawności.
		/// </summary>
		/// <param name="login">Login użytkownika.</param>
		/// <param name="password">Hasło użytkownika.</param>
		/// <returns>Wynik weryfikacji pola.</returns>
		private bool WeryfikujPoleWejsciowe(string login, string password)
		{
			bool loginPasswordProvided = true;

			try
			{
				string errorMessage = Teksty.Bledy.Aktywacja.BladWeryfikacjaPolaLogowaniePoczatek;
				// Both fields are checked before reporting, so one message lists every empty
				// field. Text that consisted only of spaces arrives here already trimmed to empty.
				if (string.IsNullOrEmpty(login))
				{
					loginPasswordProvided = false;
					errorMessage += System.Environment.NewLine + System.Environment.NewLine +
						string.Format(Teksty.Bledy.Aktywacja.BladAktywacjaWypelnijPole, Teksty.Logowanie.E_mail);
				}
				if (string.IsNullOrEmpty(password))
				{
					loginPasswordProvided = false;
					errorMessage += System.Environment.NewLine + System.Environment.NewLine +
						string.Format(Teksty.Bledy.Aktywacja.BladAktywacjaWypelnijPole, Teksty.Logowanie.Haslo);
				}

				// The exception only routes the collected message to the catch below; it never
				// leaves this method.
				if (!loginPasswordProvided)
					throw new ArgumentException(errorMessage);
			}
			catch (ArgumentException ex)
			{
				loginPasswordProvided = false;
				MyError.Pokaz(ex.Message, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
			}
			catch (Exception ex)
			{
				loginPasswordProvided = false;
				MyError.Pokaz(Teksty.Bledy.Aktywacja.BladWeryfikacjaWprowadzonychDanych, ExceptionExtension.ErrorInfo(ex),
					MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
			}

			return loginPasswordProvided;
		}
	}
}
