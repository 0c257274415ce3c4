using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.ServiceModel.Configuration;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using ConfigurableProxy.Entities;
using ConfigurableProxy.Windows;
using UrlHistory;

namespace ConfigurableProxy
{
	/// <summary>
	/// Klasa ułatwiająca ustawienia proxy i autoryzację proxy
	/// </summary>
	public sealed class ProxyHelper
	{
		/// <summary>
		/// Finalna instancja singletona
		/// </summary>
		private static volatile ProxyHelper instance;

		/// <summary>
		/// Obiekt synchronizujący
		/// </summary>
		private static readonly object syncRoot = new object();

		/// <summary>
		/// Ongoing informacje o konfiguracji połączenia przez proxy
		/// </summary>
		private ProxyConfig proxyConfig;

		/// <summary>
		/// Konstruktor prywatny
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ProxyHelper()
		{
		}

		/// <summary>
		/// Property zwracająca instancję singletona
		/// </summary>
		public static ProxyHelper Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Double-checked locking: the outer test skips the lock once the instance exists,
				// and the inner test stops two threads that both saw null from each creating one.
				// The field is volatile, so a thread that skips the lock sees a fully built
				// instance.
				if (instance == null)
				{
					lock (syncRoot)
					{
						if (instance == null)
						{
							instance = new ProxyHelper();
						}
					}
				}

				return instance;
			}
		}

		/// <summary>
		/// Inicjalizacja proxy
		/// </summary>
		/// <param name="proxyConfig">Informacje o proxy</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InitializeProxy(ProxyConfig proxyConfig)
		{
			// Clears the remembered proxies so that proxies declined or found unreachable under
			// the previous configuration are tried again.
			RecentUrlTracker.GetInstance().ClearHistory();
			this.proxyConfig = proxyConfig;

			if (this.proxyConfig != null)
			{
				// Credentials are attached before the proxy becomes the process default, so the
				// first request through it already carries the stored logins.
				IWebProxy proxy = ProxyFactory.GetProxy(this.proxyConfig);

				if (proxy != null)
				{
					proxy.Credentials = this.proxyConfig.ProxyCredentials;
				}

				// A null proxy from the factory becomes the default, and then every address counts
				// as direct. A null config leaves the existing default unchanged.
				WebRequest.DefaultWebProxy = proxy;
			}
		}

		/// <summary>
		/// Ustawienie autoryzacji proxy
		/// </summary>
		/// <param name="addresses">Adresy usług</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetupAddressesAuthentication(IEnumerable<Uri> addresses)
		{
			// metoda musi działać na wątku STA, ponieważ wykorzystujemy okno
			if (Thread.CurrentThread.GetApartmentState() != ApartmentState.STA)
			{
				// The login window needs an STA thread, so on any other thread the method returns
				// without checking anything or asking the user.
				return;
			}

			if (addresses == null)
			{
				return;
			}

			if (!addresses.Any())
			{
				return;
			}

			// An address is skipped if it goes direct, or if its proxy is remembered as declined
			// or unreachable. Only then is a network probe made.
			foreach (Uri address in addresses)
			{
				// proxy jest używane, użytkownik nie zrezygnował wcześniej z logowania, a proxy wymaga autoryzacji
				if (ProxyIsUsed(address)
					&& !RecentUrlTracker.GetInstance().IsRecentlyVisited(ConvertToAddressAvailableToGetDefaultProxy(address))
					&& ProxyAuthenticationRequired(address))
				{
					bool authResult;

					do
					{
						// Asks again while the user keeps confirming and the proxy still answers
						// 407. The loop ends on the first cancel or on the first probe without
						// 407.
						authResult = ApplyForProxyAuthorization(address);
					}
					// nie wyszło, użytkownik musi znów podać dane do proxy
					while (authResult && ProxyAuthenticationRequired(address));

					// jeśli użytkownik zrezygnował, nie będziemy go niepokoić
					if (!authResult)
					{
						// Returns instead of continuing, so one cancel skips the prompt for every
						// remaining address. That proxy is now remembered, so later calls skip it
						// too.
						return;
					}
				}
			}
		}

		/// <summary>
		/// Ustawienie proxy i login proxy dla danego adresu usługi
		/// </summary>
		/// <param name="address">Adres usługi</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetupAddressAuthentication(Uri address)
		{
			// Wraps the single address in a list. A null address reaches the loop and is treated
			// as not using a proxy.
			this.SetupAddressesAuthentication(new List<Uri> { address });
		}

		/// <summary>
		/// Sprawdzenie, czy można się połączyć poprzez proxy
		/// </summary>
		/// <param name="destination">Adresy docelowe</param>
		/// <returns>True : Można się połączyć poprzez proxy lub proxy nie jest używane; False : Nie można się połączyć poprzez proxy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool CheckConnectionThroughProxy(Uri destination)
		{
			// zakładam że bezpośrednie połączenie
			bool result = true;

			// Null when the destination goes direct or is null. Otherwise it is the proxy address,
			// which is also the key in the remembered set.
			Uri defaultProxy = ConvertToAddressAvailableToGetDefaultProxy(destination);

			// The Equals test only excludes a destination that is the proxy itself. A null proxy
			// address still enters, and ProxyIsUsed then keeps the result true.
			if (destination != null && !destination.Equals(defaultProxy))
			{
				// jeżeli używam proxy
				if (ProxyIsUsed(destination))
				{
					// A proxy already remembered is reported unreachable without any network call,
					// until InitializeProxy clears the history.
					if (RecentUrlTracker.GetInstance().IsRecentlyVisited(defaultProxy))
					{
						result = false;
					}
					else
					{
						try
						{
							using (WebClient client = new WebClient())
							{
								using (client.OpenRead(destination.AbsoluteUri))
								{
									result = true;
								}
							}
						}
						catch (WebException ex)
						{
							// A 407 response proves the proxy answered, so it counts as reachable.
							// Any other HTTP error, or no response at all, counts as unreachable.
							HttpWebResponse res = ex.Response as HttpWebResponse;
							if (res != null)
							{
								// proxy żąda autoryzacji, czyli proxy jest osiągalne
								if (res.StatusCode != HttpStatusCode.ProxyAuthenticationRequired)
								{
									result = false;
								}
								else
								{
									result = true;
								}
							}
							else
							{
								result = false;
							}
						}
						catch
						{
							result = false;
						}
					}
				}
			}

			if (!result)
			{
				// false is only produced on the proxy branch, so defaultProxy is not null here.
				// Recording it makes later checks and the login prompt skip this proxy.
				RecentUrlTracker.GetInstance().RecordVisit(defaultProxy);
			}

			return result;
		}

		/// <summary>
		/// Asynchroniczna wersja sprawdzenia, czy można się połączyć poprzez proxy, zakłada, że tokena anulowania operacji nie ma
		/// </summary>
		/// <param name="destination">Adresy docelowe</param>
		/// <returns>True: można się połączyć poprzez proxy lub proxy nie jest używane; False: nie można się połączyć poprzez proxy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public async Task<bool> CheckConnectionThroughProxyAsync(Uri destination)
		{
			// This token source is never cancelled, so the request runs until it completes or
			// fails.
			return await this.CheckConnectionThroughProxyAsync(destination, new CancellationTokenSource().Token);
		}

		/// <summary>
		/// Asynchroniczna wersja sprawdzenia, czy można się połączyć poprzez proxy
		/// </summary>
		/// <param name="destination">Adresy docelowe</param>
		/// <param name="cancellationToken">Token operacji anulowania</param>
		/// <returns>True: można się połączyć poprzez proxy lub proxy nie jest używane; False: nie można się połączyć poprzez proxy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public async Task<bool> CheckConnectionThroughProxyAsync(Uri destination, CancellationToken cancellationToken)
		{
			// zakładam że bezpośrednie połączenie
			bool result = true;

			Uri defaultProxy = ConvertToAddressAvailableToGetDefaultProxy(destination);

			if (destination != null && !destination.Equals(defaultProxy))
			{
				// jeżeli używam proxy
				if (ProxyIsUsed(destination))
				{
					if (RecentUrlTracker.GetInstance().IsRecentlyVisited(defaultProxy))
					{
						result = false;
					}
					else
					{
						try
						{
							using (HttpClient client = new HttpClient())
							{
								// The client uses the process default proxy and its credentials
								// set in InitializeProxy.
								HttpResponseMessage response = await client.GetAsync(destination.AbsoluteUri, cancellationToken);

								if (response != null
									&& (response.IsSuccessStatusCode || response.StatusCode == HttpStatusCode.ProxyAuthenticationRequired))
								{
									result = true;
								}
								else
								{
									result = false;
								}
							}
						}
						catch (WebException ex)
						{
							HttpWebResponse res = ex.Response as HttpWebResponse;
							if (res != null)
							{
								// proxy żąda autoryzacji, czyli proxy jest osiągalne
								if (res.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
								{
									result = true;
								}
								else
								{
									result = false;
								}
							}
							else
							{
								result = false;
							}
						}
						catch
						{
							result = false;
						}
					}
				}
				else
				{
					result = true;
				}
			}

			if (!result && !cancellationToken.IsCancellationRequested)
			{
				// Same rule as the synchronous check: an unreachable proxy is remembered so later
				// calls return false at once.
				RecentUrlTracker.GetInstance().RecordVisit(defaultProxy);
			}

			return result;
		}

		/// <summary>
		/// Uzyskanie adresu proxy używanego dla adresu docelowego
		/// </summary>
		/// <param name="destination">Adres docelowy</param>
		/// <returns>Adres proxy lub null, gdy proxy nie jest używane dla tego adresu</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Uri ConvertToAddressAvailableToGetDefaultProxy(Uri destination)
		{
			Uri authentication = null;

			if (destination != null)
			{
				// Guards against a Uri whose text is empty before asking the proxy.
				if (!string.IsNullOrEmpty(destination.ToString()))
				{
					IWebProxy proxy = WebRequest.DefaultWebProxy;

					if (proxy != null)
					{
						// GetProxy returns the destination itself for bypassed hosts. For example,
						// a bypassed service address comes back unchanged and the compare below
						// maps it to null.
						authentication = proxy.GetProxy(destination);

						if (authentication != null)
						{
							// adres proxy taki sam jak adres docelowy oznacza połączenie bezpośrednie
							if (string.IsNullOrEmpty(authentication.ToString())
								|| string.Compare(destination.ToString(), authentication.ToString(), true) == 0)
							{
								authentication = null;
							}
						}
					}
				}
			}

			return authentication;
		}

		/// <summary>
		/// Metoda pozwalająca na określenie, czy dla adresu docelowego wykorzystywane jest proxy
		/// </summary>
		/// <param name="destination">Adres docelowy</param>
		/// <returns>True : proxy jest używane; False : połączenie bezpośrednie</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ProxyIsUsed(Uri destination)
		{
			// czy używamy proxy?
			return ConvertToAddressAvailableToGetDefaultProxy(destination) != null;
		}

		/// <summary>
		/// Sprawdzenie, czy usługa wymaga autoryzacji na proxy
		/// </summary>
		/// <param name="destination">Adres usługi, która może wymagać autoryzacji proxy</param>
		/// <returns>True : proxy żąda autoryzacji; False : autoryzacja nie jest wymagana</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ProxyAuthenticationRequired(Uri destination)
		{
			bool res = false;

			Uri authentication = ConvertToAddressAvailableToGetDefaultProxy(destination);

			// A destination equal to its own proxy address is not probed and reports no
			// authentication needed.
			if (destination != null && !destination.Equals(authentication))
			{
				try
				{
					using (WebClient client = new WebClient())
					{
						// A request that opens proves no login is needed. Only a WebException
						// carrying a 407 sets true, and other exception types are not caught here.
						using (client.OpenRead(destination.AbsoluteUri))
						{
							res = false;
						}
					}
				}
				catch (WebException ex)
				{
					HttpWebResponse res2 = ex.Response as HttpWebResponse;
					if (res2 != null)
					{
						if (res2.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
						{
							res = true;
						}
					}
				}
			}

			return res;
		}

		/// <summary>
		/// Metoda pozwalająca na uzyskanie od użytkownika nazwy użytkownika i hasła do autoryzacji na proxy
		/// </summary>
		/// <param name="destination">Adres usługi, której adres z definicji Proxy będzie dodany do informacji o autoryzacji niezbędnej do wykorzystania Proxy</param>
		/// <returns>True : Użytkownik podał dane do autoryzacji; False : Użytkownik nie wyraził chęci uzyskania autoryzacji</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ApplyForProxyAuthorization(Uri destination)
		{
			bool retval;

			IWebProxy proxy = WebRequest.DefaultWebProxy;

			// The default proxy is not null-checked here, so callers reach this only after
			// ProxyIsUsed returned true.
			Uri authentication = proxy.GetProxy(destination);

			OknoLogowanie oknoLogowania = new OknoLogowanie(authentication);

			// The active window owns the dialog so it opens on top of it. The main window is the
			// fallback when none is active.
			Window owner = Enumerable.FirstOrDefault(Enumerable.OfType<Window>(System.Windows.Application.Current.Windows), x => x.IsActive);

			if (owner == null)
			{
				owner = System.Windows.Application.Current.MainWindow;
			}

			try
			{
				oknoLogowania.Owner = owner;

				bool? dialogResult = oknoLogowania.ShowDialog();

				if (dialogResult == true)
				{
					// Credentials are keyed by proxy address, so every service behind the same
					// proxy shares one login. Reassigning Credentials applies the new entry to the
					// default proxy.
					this.proxyConfig.ProxyCredentials.Add(authentication, oknoLogowania.UserName, oknoLogowania.Password);
					proxy.Credentials = this.proxyConfig.ProxyCredentials;
				}

				// A closed dialog (null) counts as a cancel, just like false.
				retval = dialogResult.HasValue && dialogResult.Value;

				if (!retval)
				{
					// użytkownik zrezygnował, zapamiętujemy adres proxy
					RecentUrlTracker.GetInstance().RecordVisit(authentication);
				}
			}
			catch
			{
				// Any failure while showing the dialog is treated as a cancel but is not
				// remembered as declined.
				retval = false;
			}

			return retval;
		}

		/// <summary>
		/// Uzyskanie adresów przechowywanych w application configu używających elementów ServiceModel
		/// </summary>
		/// <param name="configuration">Application configuration.</param>
		/// <returns>Lista adresów programu</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static List<Uri> GetWebServicesAddresses(Configuration configuration)
		{
			List<Uri> list = new List<Uri>();

			if (configuration != null)
			{
				// Returns null when the configuration has no serviceModel section, giving an empty
				// list.
				ServiceModelSectionGroup sectionGroup = ServiceModelSectionGroup.GetSectionGroup(configuration);

				if (sectionGroup != null)
				{
					var endpoints = sectionGroup.Client.Endpoints;

					if (endpoints != null)
					{
						foreach (ChannelEndpointElement endpoint in endpoints)
						{
							// Addresses are added in configuration order, and duplicates are kept.
							list.Add(endpoint.Address);
						}
					}
				}
			}

			return list;
		}
	}
}
