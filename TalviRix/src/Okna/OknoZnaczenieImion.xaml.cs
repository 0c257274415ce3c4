/*
 * Shows a web page in an embedded browser and fits it to the program's scaling settings. On load
 * the window subscribes to the configuration supplier, navigates to the page and, if the
 * Windows-interface option is off, undoes DPI scaling on mainBorder. As an observer it receives
 * the configuration through LoadConfiguration, which raises PropertyChanged. When the page
 * finishes loading, a scale is computed and script run in the page resizes its elements. The close
 * image or Escape closes the window, and unloading ends the subscription.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Klasy;
using ClassExtensionProject;
using mshtml;
using WpfSkalowanie;

namespace TalviRix.Okna
{
	public partial class OknoZnaczenieImion : Window, IConfigurationObserver, INotifyPropertyChanged
	{
		private HTMLDocument html;

		private IConfigurationSupplier KonfiguracjaSupplier;

		private Konfiguracja _KonfiguracjaProgramu;

		public Konfiguracja KonfiguracjaProgramu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _KonfiguracjaProgramu;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				_KonfiguracjaProgramu = value;
				// The property name comes from the lambda, so bindings to KonfiguracjaProgramu
				// refresh without a hard-coded string.
				NotifyPropertyChanged(this, MembersOf<OknoZnaczenieImion>.GetName<Konfiguracja>(e => e.KonfiguracjaProgramu));
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotifyPropertyChanged(object sender, string name)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(sender, new PropertyChangedEventArgs(name));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OknoZnaczenieImion()
		{
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ObrazZamknij_MouseDown(object sender, MouseButtonEventArgs e)
		{
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Okno_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == System.Windows.Input.Key.Escape)
			{
				// Marks the key as handled so it is not routed further once the window closes.
				e.Handled = true;
				Close();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WczytajStrone()
		{
			try
			{
				// Any exception from building the Uri or navigating is swallowed, so the window
				// still opens with an empty browser.
				przegladarka.Navigate(new Uri(Adresy.AdresZnaczenieImion.adres));
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Okno_Loaded(object sender, RoutedEventArgs e)
		{
			KonfiguracjaSupplier = ConfigurationManager.Instance;
			if (KonfiguracjaSupplier != null)
			{
				KonfiguracjaSupplier.Subscribe(this);
			}
			WczytajStrone();
			// Reads the configuration, so LoadConfiguration must have supplied it by this point.
			if (!KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
			{
				Skalowanie.OdwrocDpi(mainBorder);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DopasujSkalePrzegladarki()
		{
			try
			{
				// Document stays null until a page has loaded, and in that case nothing is
				// changed.
				if (przegladarka.Document != null)
				{
					html = (HTMLDocument)przegladarka.Document;
					double[] array = PrzeliczSkale();
					if (KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
					{
						// Only the first scale value is used, as the width of elements with class
						// resize. Replace turns a decimal comma into a dot so the script parses
						// under comma cultures, e.g. 1,25 becomes 1.25.
						html.parentWindow.execScript("$('.resize').width(" + array[0].ToString().Replace(",", ".") + ")", "javascript");
						// Resets the page zoom to 1 after the width is set.
						html.parentWindow.execScript("document.body.style.zoom=1", "javascript");
						html.parentWindow.execScript("", "javascript");
					}
				}
			}
			catch
			{
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadConfiguration(Konfiguracja config)
		{
			KonfiguracjaProgramu = config;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private double[] PrzeliczSkale()
		{
			return Skalowanie.PrzeliczSkale(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Przegladarka_LoadCompleted(object sender, NavigationEventArgs e)
		{
			DopasujSkalePrzegladarki();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Okno_Unloaded(object sender, RoutedEventArgs e)
		{
			// Pairs with Subscribe in Okno_Loaded, so the supplier stops notifying a window that
			// is gone.
			if (KonfiguracjaSupplier != null)
			{
				KonfiguracjaSupplier.Unsubscribe(this);
			}
		}
	}
}
