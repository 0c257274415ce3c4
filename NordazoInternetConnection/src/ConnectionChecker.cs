/*
 * Checks whether an address is reachable, first through the ProxyHelper singleton's proxy check
 * and then with a real HTTP request, and returns the outcome as a Status. All callers share one
 * lazily created instance, so its observer list is shared as well. Each check calls
 * SetupAddressAuthentication for the parsed link before the proxy check. After a check whose
 * address parsed as a Uri, subscribed observers are told whether the connection worked. The async
 * path uses HttpClient and the sync path uses WebClient. OpenLinkAddress builds on the sync check
 * to start a process for the address.
 */
using ConfigurableProxy;
using Nordazo.InternetConnection.Interfaces;
using StatusOperacji;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ExceptionExtensionProject;

namespace Nordazo.InternetConnection
{
    public class ConnectionChecker : IInternetConnectionStatusSupplier
    {
        /// <summary>
        /// Volatile, so a thread reading the field outside the lock in Instance sees a fully
        /// published reference.
        /// </summary>
        private static volatile ConnectionChecker instance;

        private static readonly object syncRoot = new Object();

        /// <summary>
        /// Filled only through Subscribe, which skips duplicates.
        /// </summary>
        private readonly List<IInternetConnectionStatusObserver> Observers;

        /// <summary>
        /// Synchronizacja singletonu w nowszych wersjach .NET
        /// </summary>
        public static ConnectionChecker Instance
        {
            get
            {
                // Fast path: once the instance exists, no lock is taken.
                if ( ConnectionChecker.instance != null )
                {
                    return ConnectionChecker.instance;
                }

                lock ( ConnectionChecker.syncRoot )
                {
                    // Second check inside the lock: two threads that both passed the first check
                    // would otherwise each create an instance.
                    if ( ConnectionChecker.instance == null )
                    {
                        ConnectionChecker.instance = new ConnectionChecker();
                    }
                }

                return ConnectionChecker.instance;
            }
        }

        /// <summary>
        /// Private, so the only instance comes from Instance.
        /// </summary>
        private ConnectionChecker()
        {
            Observers = new List<IInternetConnectionStatusObserver>();
        }

        /// <summary>
        /// Metoda weryfikująca połączenie internetowe
        /// </summary>
        /// <param name="address">
        /// Adres do serwisu, który będzie wysyłany żądaniem i z którego będzie pobrana odpowiedź.
        /// </param>
        /// <returns>
        /// Status operacji
        /// </returns>
        public Task<Status> CheckConnectionAsync( string address )
        {
            // The token comes from a new source that nothing cancels, so this check cannot be
            // cancelled.
            return CheckConnectionAsync( address, true, new CancellationTokenSource().Token );
        }

        public Task<Status> CheckConnectionAsync( string address, bool informAboutConnectionStatus )
        {
            var cancelTokenSource = new CancellationTokenSource();

            return CheckConnectionAsync( address, informAboutConnectionStatus, cancelTokenSource.Token );
        }

        public Task<Status> CheckConnectionAsync( string address, CancellationToken cancellationToken )
        {
            return CheckConnectionAsync( address, true, cancellationToken );
        }

        /// <summary>
        /// Status starts as failure and becomes success only when the proxy check passes and
        /// GetAsync completes. If the proxy check returns false, Success stays false with no
        /// message, and observers are still told of a failure because link is already set.
        /// </summary>
        public async Task<Status> CheckConnectionAsync( string address, bool informAboutConnectionStatus, CancellationToken cancellationToken )
        {
            var status = new Status(false);

            Uri link = null;

            try
            {
                link = new Uri( address );

                var proxy = ProxyHelper.Instance;

                // Authentication is set up for the link before the proxy check uses it.
                proxy.SetupAddressAuthentication( link );

                if ( await proxy.CheckConnectionThroughProxyAsync( link, cancellationToken ) )
                {
                    using ( var client = new HttpClient() )
                    {
                        // GetAsync returns a response for any HTTP status code, so a 404 still
                        // counts as reachable. Only thrown exceptions, including cancellation, end
                        // in failure.
                        var response = await client.GetAsync( link, cancellationToken );

                        if ( response != null )
                        {
                            status.Success = true;
                            status.Message = string.Empty;
                        }
                    }
                }
            }
            catch ( UriFormatException ex )
            {
                // A malformed address leaves link null and clears the flag, so observers hear
                // nothing.
                informAboutConnectionStatus = false;
                status.Message = ex.Message;
                status.Details = ex.ErrorInfo();
                status.Success = false;
            }
            catch ( Exception ex )
            {
                status.Success = false;
                status.Message = ex.Message;
                status.Details = ex.ErrorInfo();
            }

            // Observers are told only when the address parsed and the caller asked for it.
            if ( link != null && informAboutConnectionStatus )
            {
                InformAboutConnectionStatus( link, status.Success );
            }

            return status;
        }

        public Status CheckConnection( string address )
        {
            return CheckConnection( address, true );
        }

        /// <summary>
        /// Sync variant. The stream from OpenRead is disposed at once, because only whether it
        /// opens matters.
        /// </summary>
        public Status CheckConnection( string address, bool informAboutConnectionStatus )
        {
            Uri link = null;

            var status = new Status(false);

            try
            {
                link = new Uri(address);

                var proxy = ProxyHelper.Instance;

                proxy.SetupAddressAuthentication( link );

                if ( proxy.CheckConnectionThroughProxy( link ) )
                {
                    using (var client = new WebClient())
                    {
                        using (client.OpenRead(address))
                        {
                            status.Success = true;
                            status.Message = string.Empty;
                        }
                    }
                }
            }
            catch ( UriFormatException ex )
            {
                informAboutConnectionStatus = false;
                status.Message = ex.Message;
                status.Details = ex.ErrorInfo();
                status.Success = false;
            }
            catch ( WebException ex )
            {
                // A WebException that carries a Response means the server answered with an error
                // status. That is treated as reachable, like the async variant.
                if ( ex.Response != null )
                {
                    status.Success = true;
                    status.Message = string.Empty;
                }
                else
                {
                    status.Message = ex.Message;
                    status.Details = ex.ErrorInfo();
                    status.Success = false;
                }
            }
            catch ( Exception ex )
            {
                status.Success = false;
                status.Message = ex.Message;
                status.Details = ex.ErrorInfo();
            }

            if ( link != null && informAboutConnectionStatus )
            {
                InformAboutConnectionStatus( link, status.Success );
            }

            return status;
        }

        /// <summary>
        /// Empty or whitespace input returns success without opening anything or notifying.
        /// Otherwise the default CheckConnection call already informs observers, and a second
        /// notification follows here only if the Uri parsed before Process.Start.
        /// </summary>
        public Status OpenLinkAddress( string address )
        {
            var status = new Status(false);

            Uri link = null;

            var inform = true;

            if (string.IsNullOrWhiteSpace(address))
            {
                status.Success = true;
                status.Message = string.Empty;
                status.Details = string.Empty;
            }
            else
            {
                var linkStatus = CheckConnection(address);

                // An address containing "chrome:" in any letter case is opened even when the
                // reachability check failed.
                if (linkStatus.Success || address.ToLower().Contains("chrome:"))
                {
                    try
                    {
                        link = new Uri(address);
                        // The address string itself is passed as the file name to start.
                        Process.Start(new ProcessStartInfo(address));
                        status.Success = true;
                        status.Message = string.Empty;
                        status.Details = string.Empty;
                    }
                    catch ( Exception ex )
                    {
                        if (ex is UriFormatException)
                        {
                            inform = false;
                        }

                        // For "chrome:" addresses the exception goes to the caller instead of into
                        // the status, which also skips the notification below.
                        if (address.ToLower().Contains("chrome:"))
                        {
                            throw;
                        }

                        status.Success = false;
                        status.Message = ex.Message;
                        status.Details = ex.ErrorInfo();
                    }
                }
                else
                {
                    // Takes the message and details from the failed check. Link stays null here,
                    // so there is no second notification.
                    status.Success = false;
                    status.Message = linkStatus.Message;
                    status.Details = linkStatus.Details;
                }
            }

            if ( inform && link != null )
            {
                InformAboutConnectionStatus( link, status.Success );
            }

            return status;
        }

        /// <summary>
        /// Each subscribed observer gets exactly one call: ConnectionWorksOK on success, otherwise
        /// ConnectionErrorHasOccurred.
        /// </summary>
        private void InformAboutConnectionStatus( Uri address, bool works )
        {
            var target = new { Address = address };

            if ( works )
            {
                Observers.ForEach( observer => observer.ConnectionWorksOK( target.Address ) );
                return;
            }

            Observers.ForEach( observer => observer.ConnectionErrorHasOccurred( target.Address ) );
        }

        public void Subscribe( IInternetConnectionStatusObserver observer )
        {
            // Subscribing the same observer again does nothing, so it still gets one call per
            // event.
            if ( Observers.Contains( observer ) )
            {
                return;
            }

            Observers.Add( observer );
        }

        public void UnSubscribe( IInternetConnectionStatusObserver observer )
        {
            // Unsubscribing an observer that is not in the list does nothing.
            if (!Observers.Contains(observer))
            {
                return;
            }

            Observers.Remove( observer );
        }
    }
}
