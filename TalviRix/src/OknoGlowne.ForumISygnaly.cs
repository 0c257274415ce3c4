/*
 * Keeps the main window's forum bar and daily signal notice up to date and drives some
 * window-level events. UzupelnijForumOknoGlowne asks GetAmountObservededTopicsComments for a count
 * of new posts in bookmarked topics. That count fills the forum label and, if configured, a tray
 * alert. UpdateForumNotification clears the label. Both resize the forum button through
 * AdjustForumButtonWidth, but only when the menu is docked at the top or bottom. AddNewsMainPage
 * fills the news control from the firm or budget feed that the program already loaded.
 */
#region ======================= Using Directives =============================

using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using AsystentKonfiguracjaProgramu.Enums;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using TalviRix.Klasy;

#endregion

namespace TalviRix
{
	#region ============================ Przestrzen klasowa ==================
	
	/// <summary>
	///    	<para>Przyporzadkowany plik: <see cref="OknoGlowne.xaml" /></para>
	///</summary>
	public partial class OknoGlowne : IConfigurationObserver
	{
		#region ======================= Metody ==================================

		/// <summary>
		/// Returns 0 when no forum user id is set or the request fails. Otherwise it adds up
		/// NewPostCount over every returned bookmark.
		/// </summary>
		public int GetAmountObservededTopicsComments()
		{
			int ilosc = 0;
			if (GetForumUserId() <= 0)
			{
				return ilosc;
			}

			string guid = (string)GenerateGuid();
			DateTime dataObserwowana;
			if (!string.IsNullOrEmpty((string)GetObservedForumDate()))
			{
				dataObserwowana = Convert.ToDateTime((string)GetObservedForumDate());
			}
			else
			{
				// On the first run there is no stored date, so it uses one day before now and
				// saves it. Later calls then reuse that same date.
				DateTime teraz = GetCurrentTime();
				dataObserwowana = teraz.AddDays(-1d);
				SetObservedForumDate(dataObserwowana.ToString());
			}

			// The date and the time are formatted separately, with resource format strings, and
			// both go into the request address.
			string data = dataObserwowana.ToString((string)GetResourceText(496));
			string czas = dataObserwowana.ToString((string)GetResourceText(520));
			string adres = Logowanie.Logowanie.UstawAdresSpersonalizowanyForumZakladki((string)GetResourceText(540), guid, data, czas);

			Response<List<BookmarksForumPosts>> odpowiedz = new ListForumPost().GetObservedForumPosts(adres);
			if (!odpowiedz.Status)
			{
				return ilosc;
			}

			foreach (BookmarksForumPosts zakladka in odpowiedz.Content)
			{
				ilosc += zakladka.NewPostCount;
			}

			return ilosc;
		}

		private void OnWindowLoaded(object sender, EventArgs e)
		{
			ApplyScale();
			OpenWindow();
		}

		private void OnPowerModeChanged(object sender, PowerModeChangedEventArgs e)
		{
			if (advertisementTimer == null)
			{
				return;
			}

			// Suspend calls Change(-1, -1) on the timer. Resume calls Change(30000, 5000). Any
			// other power mode leaves the timer alone.
			if (e.Mode == PowerModes.Suspend)
			{
				advertisementTimer.Change(-1, -1);
			}
			else if (e.Mode == PowerModes.Resume)
			{
				advertisementTimer.Change(30000, 5000);
			}
		}

		private void OnHourTick(object sender, EventArgs e)
		{
			DateTime teraz = DateTime.Now;
			if (teraz.Hour == lastCheckedHour)
			{
				return;
			}

			// This runs only when the current hour differs from lastCheckedHour.
			lastCheckedHour = -1;
		}

		private void OnContextMenuMouseLeave(object sender, MouseEventArgs e)
		{
			ContextMenu menu = TryFindResource(GetResourceText(676)) as ContextMenu;
			if (menu != null)
			{
				menu.ReleaseMouseCapture();
			}
		}

		private void UpdateDailySignalNotice(bool wymus)
		{
			bool pokaz;
			// A forced call clears the closed flag in ConfigurationManager. This lets the notice
			// appear again even after the user closed it.
			if (wymus)
			{
				pokaz = true;
				ConfigurationManager.Instance.Configuration.KonfiguracjaSygnalyDnia.ZamknietoKomunikatSygnalyDnia = false;
			}
			else
			{
				TimeSpan uplynelo = DateTime.Now.Subtract(GetLastSignalTime());
				// If the last signal was at 08:00 yesterday and it is now 07:00, only 0.96 days
				// have passed, so the notice stays hidden.
				pokaz = uplynelo.TotalDays >= 1d;
			}

			if (ConfigurationManager.Instance.Configuration.KonfiguracjaSygnalyDnia.ZamknietoKomunikatSygnalyDnia)
			{
				pokaz = false;
				SetIsLoading(false);
			}

			if (!pokaz)
			{
				return;
			}

			// This line is reached only when the notice is shown. It records the current time, so
			// the next unforced show can happen no sooner than a day later.
			configuration.KonfiguracjaSygnalyDnia.ZamknietoKomunikatSygnalyDnia = false;
			SetIsLoading(Logowanie.Logowanie.CzyPokazacInformacjeSpersonalizowane());
			SetLastSignalTime(DateTime.Now);
		}

		private void AdjustForumButtonWidth()
		{
			double szerokoscNapisu = TextBlockForumNapis.ActualWidth;
			double szerokoscIlosci = TextBlockIloscKomentarzy.ActualWidth;

			// The border gets the larger of two widths: the button width, or the scaled text
			// widths. For example, text widths of 60 and 20 at scale 1.25 give 100, and with a
			// 90-wide button the border becomes 100.
			if (btnForum.Width < (szerokoscNapisu + szerokoscIlosci) * scaleWidth)
			{
				borderForum.Width = (szerokoscNapisu + szerokoscIlosci) * scaleWidth;
			}
			else
			{
				borderForum.Width = btnForum.Width;
			}

			btnForum.UpdateLayout();
			borderForum.UpdateLayout();
			LayoutMenuButtons();
			DopasujDopelnienieMenu();
			borderDopelenienieMenu.InvalidateVisual();
			UpdateLayout();
		}

		private void UpdateForumNotification()
		{
			TextBlockIloscKomentarzy.Text = "";
			JestNowyKomentarzForum = false;
			TextBlockIloscKomentarzy.UpdateLayout();

			// Only a horizontal menu resizes the forum button when the count text changes.
			if (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top)
			{
				AdjustForumButtonWidth();
			}
		}

		public void UzupelnijForumOknoGlowne()
		{
			int iloscKomentarzy = GetAmountObservededTopicsComments();

			if (iloscKomentarzy > 0)
			{
				JestNowyKomentarzForum = true;
				TextBlockIloscKomentarzy.Text = string.Concat((string)GetResourceText(718), iloscKomentarzy.ToString(), (string)GetResourceText(726));

				// The tray icon, notify window and sound trigger only when the setting always
				// shows comment messages and no NotifyWindowForum exists yet.
				if (GetAlwaysShowForumCommentMessage(configuration.KonfiguracjaOgolna) && NotifyWindowForum == null)
				{
					TrayIcon.Icon = new System.Drawing.Icon((System.Drawing.Icon)GetNotifyIconResource(), GetIconSize(Properties.Resources.notifyicon_wykrzyknik));
					// InitializeNotifyWindow is queued on the window's Dispatcher.
					InvokeOnDispatcher(Dispatcher, new Action(InitializeNotifyWindow), DispatcherPriority.Normal, new object[0]);

					if (configuration.KonfiguracjaOgolna.InformujGlosowoOKomentarzForum)
					{
						PlaySound(Odtwarzacz.Instance, RodzajDzwieku.KomentarzForum);
					}
				}
			}
			else
			{
				TextBlockIloscKomentarzy.Text = string.Empty;
			}

			TextBlockIloscKomentarzy.UpdateLayout();

			if (PolozenieMenu == AppBarEdge.Bottom || PolozenieMenu == AppBarEdge.Top)
			{
				AdjustForumButtonWidth();
			}
		}

		public void AddNewsMainPage()
		{
			NewsMainPage.Width = btnAktualnosci.Width;
			SetParentWindow(NewsMainPage, this);

			// The control is hidden if either news response failed. It becomes visible when both
			// succeed, even if their content turns out to be null.
			if (!NewsFirm.Status || !NewsBudget.Status)
			{
				NewsMainPage.Visibility = Visibility.Collapsed;
				return;
			}

			NewsMainPage.Visibility = Visibility.Visible;

			if (NewsFirm.Content == null || NewsBudget.Content == null)
			{
				return;
			}

			// Company subjects get the firm news. Every other subject kind gets the budget news.
			if (configuration.KonfiguracjaOgolna.ApplicationSubjectKind == ApplicationSubjectKind.COMPANY)
			{
				NewsMainPage.News = NewsFirm;
			}
			else
			{
				NewsMainPage.News = NewsBudget;
			}

			NewsMainPage.SetControl();
		}

		#endregion
	}

	#endregion
}
