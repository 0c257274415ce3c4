/*
 * Checks whether a web address answers with HTTP 200, opens addresses only after that check
 * passes, and registers proxy authentication for the program's service addresses.
 * SprawdzPolaczenie reads the proxy settings from the shared ConfigurationManager instance. When a
 * proxy is configured, it asks the ProxyHelper singleton to authenticate and test the route before
 * sending its own request. ApplyProxyConfig initialises that same singleton with the config and
 * the list of addresses it should authenticate. The remaining small methods cast their object
 * arguments and forward to a single framework or library member.
 */
using TalviRix.Aktualizacja;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using TalviRix.Klasy;
using ConfigurableProxy;
using ConfigurableProxy.Entities;
using ConfigurableProxy.Enums;
using MyInfoDialog;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using ConfigurationManager = AsystentKonfiguracjaProgramu.Helpers.ConfigurationManager;

namespace TalviRix.Narzedziowe
{
    public abstract class InternetConnection
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SprawdzPolaczenie(string adres) //CheckInternetConnect
        {
            // Every path out of the method, including the early proxy return and the catch,
            // reports false unless the request completed with status 200.
            bool connected = false;
            HttpWebResponse response = null;
            try
            {
                // A malformed or relative address throws here and ends as false in the catch
                // block, as does a missing configuration object in the next line.
                var uriResult = new Uri(adres);
                var cfg = ((Konfiguracja) GetConfiguration(GetConfigurationManager())).KonfiguracjaProxy;
                var proxyHelper = ProxyHelper.Instance;

                // A missing proxy section or NO_PROXY skips the proxy step and goes straight to
                // the direct request.
                if (cfg != null && GetConfigType(cfg) != ConfigType.NO_PROXY)
                {
                    proxyHelper.SetupAddressAuthentication(uriResult);
                    // When the proxy route fails, the method returns false at once; finally still
                    // runs, but response is still null.
                    if (!IsReachableViaProxy(proxyHelper, uriResult))
                        return connected;
                }

                var request = (HttpWebRequest) WebRequest.Create(uriResult);
                // 10000 ms gives a ten-second limit; a timeout raises an exception and so yields
                // false.
                SetTimeout(request, 10000);
                request.Credentials = CredentialCache.DefaultNetworkCredentials;
                response = (HttpWebResponse) GetResponse(request);

                // Only 200 counts; any other status that GetResponse returns without throwing,
                // such as 204, gives false.
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    connected = false;
                    return connected;
                }
                connected = true;
            }
            catch
            {
                connected = false;
            }
            finally
            {
                // Closes the response on every path that obtained one, including the non-200 early
                // return.
                if (response != null)
                    CloseResponse(response);
            }
            return connected;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LinkOtworz(string adres) //OtworzAdrelWWW
        {
            // A null or empty address is ignored silently, without any dialog.
            if (IsAddressEmpty(adres))
                return;

            // The address is first probed with the same connectivity check; on failure the
            // connection error dialog is shown and nothing is launched.
            if (!SprawdzPolaczenie(adres))
            {
                MyError.Pokaz((string) GetConnectionErrorMessage(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
                return;
            }

            try
            {
                // Hands the address to Process.Start; a launch failure shows a different message
                // from the connection error above.
                StartProcess(new ProcessStartInfo(adres));
            }
            catch (Exception)
            {
                MyError.Pokaz(TalviRix.Teksty.Bledy.Inne.BladOtwarciaAdresuWww, MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ApplyProxyConfig(ProxyConfig config) //UstawProxy
        {
            // The helper is initialised before the null check, so a null config is passed to it as
            // well.
            InitializeProxy(ProxyHelper.Instance, config);

            if (config == null)
                return;
            if (config.ConfigType == ConfigType.NO_PROXY)
                return;

            // Starts from the web service addresses read from the executable's configuration file;
            // a null result becomes an empty list, so the two program addresses below are still
            // added.
            var listAdresWws = ProxyHelper.GetWebServicesAddresses(System.Configuration.ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            if (listAdresWws == null)
                listAdresWws = new List<Uri>();

            // A value that is not a valid absolute URI makes new Uri throw, and the exception
            // leaves this method unhandled.
            listAdresWws.Add(new Uri((string) GetUpdateInfoUrl()));
            listAdresWws.Add(new Uri((string) GetLoginAddress(Adresy.AdresXmlAktualizacja)));
            ProxyHelper.Instance.SetupAddressesAuthentication(listAdresWws);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfigurationManager() //get_Instance
        {
            return ConfigurationManager.Instance;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConfiguration(object manager) //get_Configuration
        {
            return ((ConfigurationManager) manager).Configuration;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ConfigType GetConfigType(object config) //get_ConfigType
        {
            return ((ProxyConfig) config).ConfigType;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsReachableViaProxy(object helper, object destination) //CheckConnectionThroughProxy
        {
            return ((ProxyHelper) helper).CheckConnectionThroughProxy((Uri) destination);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTimeout(object request, int timeout) //set_Timeout
        {
            ((WebRequest) request).Timeout = timeout;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResponse(object request) //GetResponse
        {
            return ((WebRequest) request).GetResponse();
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseResponse(object response) //Close
        {
            ((WebResponse) response).Close();
        }

        

        /// <summary>
        /// Null and empty string both count as empty; any argument that is neither a string nor
        /// null fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsAddressEmpty(object address) //get_IsNullOrEmpty
        {
            return string.IsNullOrEmpty((string) address);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object startInfo) //Start
        {
            return Process.Start((ProcessStartInfo) startInfo);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetConnectionErrorMessage() //get_BladPolaczenieInternetowe
        {
            return TalviRix.Teksty.Bledy.Inne.BladPolaczenieInternetowe;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeProxy(object helper, object config) //InitializeProxy
        {
            ((ProxyHelper) helper).InitializeProxy((ProxyConfig) config);
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetUpdateInfoUrl() //get_UrlPlikInfoAktualizacja
        {
            return AktualizacjaAplikacji.UrlPlikInfoAktualizacja;
        }

        

        /// <summary>
        /// The argument must be an AdresLogowanie; anything else fails the cast with
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLoginAddress(object address) //get_adres
        {
            return ((AdresLogowanie) address).adres;
        }
    }
}
