/*
 * A WPF control that shows company and budget news tabs plus two preview tiles, one for video
 * guides and one for a podcast. The caller sets OknoZawartosc, OknoGlowne, Modul, VideoHelper and
 * Podcast, then calls SetNewsWindow. That method adds a MoreNews item to each tab, picks the
 * starting tab from the configuration and fills both preview panels through AddNews. The mouse
 * handlers close the pinned content window and then open an external page without logging in.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AsystentKonfiguracjaProgramu.Helpers;
using TalviRix.Narzedziowe;
using TalviRix.Logowanie;
using TalviRix.Klasy;
using TalviRix.Okna;
using System.Windows.Media;
using System.Windows.Threading;
using TalviRix.Enums;
using System.Windows.Media.Animation;
using AsystentKonfiguracjaProgramu.Enums;
using System.Web.Script.Serialization;
using CefSharp;

namespace TalviRix.Kontrolki
{
	/// <summary>
	/// Interaction logic for OknoAktualnosci.xaml
	/// </summary>
	public partial class OknoAktualnosci : UserControl
	{
		#region public properties

		internal ModulyAplikacji Modul { get; set; }
		internal double Width { get; set; }

		private double _ItemHeight;
		internal double GetItemHeight()
		{
			return this._ItemHeight;
		}

		internal void SetItemHeight(double value)
		{
			this._ItemHeight = value;
		}

		private string _Title;
		internal string GetTitle()
		{
			return this._Title;
		}

		internal void SetTitle(string value)
		{
			this._Title = value;
		}
		#endregion

		#region public propereties

		public Response<MediaNews> VideoHelper { get; set; }
		public Response<MediaNews> Podcast { get; set; }
		public OknoZawartosc OknoZawartosc { get; set; }
		public OknoGlowne OknoGlowne { get; set; }

		#endregion

		#region constructor

		public OknoAktualnosci()
		{
		
			this.InitializeComponent();
		}
		#endregion

		#region public methods
		
		/// <summary>
		/// Requires VideoHelper and Podcast to be set, since both are read before their Status is
		/// checked. Calling it twice adds a second MoreNews item to each tab.
		/// </summary>
		public void SetNewsWindow()
		{
			Response<MediaNews> news;
			MoreNews item1 = new MoreNews("Firma", ApplicationSubjectKind.COMPANY, this.OknoZawartosc, this.OknoGlowne);
			this.NewsContentFirm.Children.Add(item1);
			MoreNews item2 = new MoreNews("Budżet", ApplicationSubjectKind.BUDGET, this.OknoZawartosc, this.OknoGlowne);
			this.NewsContentBudget.Children.Add(item2);

			// Index 0 is the company tab and 1 is the budget tab, so every subject kind other than
			// COMPANY opens on budget.
			this.Zakladki.SelectedIndex = ConfigurationManager.Instance.Configuration.KonfiguracjaOgolna.ApplicationSubjectKind == ApplicationSubjectKind.COMPANY ? 0 : 1;

			// Binding expressions in the XAML resolve against this control's own properties.
			this.DataContext = this;

			news = this.VideoHelper;
			if (news.Status)
			{
				AddNews(news.Content.ImageUrl.ToString(), this.Modul, 150, 80, this.dockPanelWideoporady);
			}
			news = this.Podcast;
			if (news.Status)
			{
				AddNews(news.Content.ImageUrl.ToString(), this.Modul, 150, 80, this.dockPanelPodcasty);
			}

		}
		#endregion

		#region private methods

		/// <summary>
		/// Has three outcomes. A null or empty url clears the panel and shows the error tile. A url
		/// that passes the connection check replaces the panel content with a width by height
		/// browser page and returns. Any other url clears the panel and shows the error tile. For
		/// example, 150 and 80 give a 150x80 tile either way.
		/// </summary>
		private void AddNews(string url, ModulyAplikacji module, double width, double height, DockPanel dp)
		{
			if (string.IsNullOrEmpty(url))
			{
				dp.Children.Clear();
			}
			else
			{
				if (InternetConnection.SprawdzPolaczenie(url))
				{
					BrowserWebPage bwp = new BrowserWebPage();
					bwp.OknoZawartosc = this.OknoZawartosc;
					bwp.AdresUrl = url;
					bwp.Modul = module;
					bwp.Width = width;
					bwp.Height = height;
					// Clearing first keeps a single preview in the panel when this runs again for
					// the same panel.
					dp.Children.Clear();
					bwp.WyswietlStronePublic();
					dp.Children.Add(bwp);
					return;
				}
				dp.Children.Clear();
			}
			OknoBladPolaczenia item = new OknoBladPolaczenia();
			item.Width = width;
			item.Height = height;
			dp.Children.Add(item);
		}

		/// <summary>
		/// Both headers are reset to white first, so at most one header, the selected one, ends up
		/// black.
		/// </summary>
		private void Zakladki_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ItemFirm.Foreground = new SolidColorBrush(Colors.White);
			ItemBudget.Foreground = new SolidColorBrush(Colors.White);
			TabItem selected = Zakladki.SelectedItem as TabItem;
			if (selected == this.ItemFirm)
			{
				ItemFirm.Foreground = new SolidColorBrush(Colors.Black);
				return;
			}
			if (selected == this.ItemBudget)
			{
				ItemBudget.Foreground = new SolidColorBrush(Colors.Black);
			}
		}

		/// <summary>
		/// The pinned content window is closed before the video guides address opens.
		/// </summary>
		private void Wideoporady_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresWideopomocniki.adres);
		}

		private void SzkoleniaIKontakt_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			// Opens AdresPodcasty even though the handler is named for training and contact.
			Logowanie.Logowanie.OtworzStroneBezLogowania(Klasy.Adresy.AdresPodcasty.adres);
		}
		private void Podcast_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			// This opens the link of the previewed podcast, when the podcast was fetched.
			if (Podcast.Status)
				Logowanie.Logowanie.OtworzStroneBezLogowania(Podcast.Content.Link.ToString());
		}

		private void Videoporady_MouseUp(object sender, MouseButtonEventArgs e)
		{
			OknoZawartosc.OknoGlowne.OknoZawartoscZamknijPineska();
			// When the video was not fetched, the pinned window still closes but no page opens.
			if (VideoHelper.Status)
				Logowanie.Logowanie.OtworzStroneBezLogowania(VideoHelper.Content.Link.ToString());
		}
		
		#endregion

	}
}
