/*
 * Shows this window only when an image named by a setting, taken from the calling assembly's
 * Resources folder, loads with a positive size. The image is placed in the Reklama element at its
 * own size before Show. A failure while building the image, or while applying and showing it,
 * leaves the window unshown.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using TalviRix.Kontrolki;
using System.Windows.Media.Imaging;
using System.Reflection;
using ASYSTENTUstawienia;


namespace TalviRix.Okna
{
	/// <summary>
	/// Interaction logic for OknoSplashScreen.xaml
	/// </summary>
	public partial class OknoSplashScreen : Window
	{
		/// <summary>
		/// Separator części adresu obrazka.
		/// </summary>
		private const string ZnakPrzejsciaPliki = "/";

		#region konstruktor
		public OknoSplashScreen()
		{
			InitializeComponent();
		}
		#endregion

		internal void ShowSplash()
		{
			try
			{
				PoleReklamaObrazek reklama = ObrazekReklamowy;

				if (reklama != null)
				{
					if (reklama.Image != null)
					{
						// The sizes come from double-to-int casts, so an image measuring 0.8 by
						// 100 gets Width 0 and the window is never shown.
						if (reklama.Width > 0 && reklama.Height > 0)
						{
							Reklama.Width = reklama.Width;
							Reklama.Height = reklama.Height;
							Reklama.Source = reklama.Image;
							Show();
						}
					}
				}
			}
			catch (Exception)
			{
				this.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Zwraca reklamę skojarzoną ze splash screen-em
		/// </summary>
		private PoleReklamaObrazek ObrazekReklamowy
		{
			get
			{
				try
				{
                    // The path takes the form "/" + assembly name + "/Resources/" + setting value.
                    BitmapImage image = new BitmapImage(new Uri(ZnakPrzejsciaPliki
                        + Assembly.GetCallingAssembly().GetName().Name
                        + ZnakPrzejsciaPliki + "Resources" + ZnakPrzejsciaPliki
                        + Ustawienia.LinkSplashScreenOffLine,
                        UriKind.Absolute));

					return new PoleReklamaObrazek()
					{
						Image = image,
						Width = (int)image.Width,
						Height = (int)image.Height

					};
				}
				catch (Exception)
				{
					// Returning null makes ShowSplash skip showing.
					return null;
				}
			}
		}

		private void obrazek_Loaded(object sender, RoutedEventArgs e)
		{
			WpfSkalowanie.Skalowanie.OdwrocDpi(mainGrid);
		}
	}
}
