/*
 * Asks WinHTTP which proxy to use for one destination address. Both public methods only fill an
 * options struct, with either a PAC script address or DHCP and DNS detection, and pass it to one
 * shared routine. That routine opens a session, queries the proxy, keeps the first entry of the
 * returned list, and in finally blocks frees the native strings and closes the session. Native
 * failures surface as Win32Exception with the last error code.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ConfigurableProxy.Tools.WinHttpBasedProxy
{
    /// <summary>
    /// Wyznaczanie proxy dla adresu przez WinHTTP (WinHttpGetProxyForUrl): ze skryptu PAC albo przez autowykrywanie (WPAD).
    /// Działa tylko na Windows; gdzie nie ma winhttp.dll, wywołanie rzuca wyjątek.
    /// </summary>
    public static class WinHttpBasedProxy
    {
        #region WinHTTP

        private const int WINHTTP_ACCESS_TYPE_NO_PROXY = 1;
        private const int WINHTTP_ACCESS_TYPE_NAMED_PROXY = 3;
        /// <summary>
        /// Flags for dwFlags and dwAutoDetectFlags; the detection types are bits that are OR-ed
        /// together.
        /// </summary>
        private const int WINHTTP_AUTOPROXY_AUTO_DETECT = 1;
        private const int WINHTTP_AUTOPROXY_CONFIG_URL = 2;
        private const int WINHTTP_AUTO_DETECT_TYPE_DHCP = 1;
        private const int WINHTTP_AUTO_DETECT_TYPE_DNS_A = 2;

        /// <summary>
        /// Field order and types must match the native struct; Unicode makes the string marshal as
        /// a wide-character pointer, and the bool marshals as a four-byte BOOL.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct WINHTTP_AUTOPROXY_OPTIONS
        {
            public int dwFlags;
            public int dwAutoDetectFlags;
            public string lpszAutoConfigUrl;
            public IntPtr lpvReserved;
            public int dwReserved;
            public bool fAutoLogonIfChallenged;
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct WINHTTP_PROXY_INFO
        {
            public int dwAccessType;
            /// <summary>
            /// Kept as raw pointers because the native call allocates these strings and the caller
            /// releases them with GlobalFree.
            /// </summary>
            public IntPtr lpszProxy;
            public IntPtr lpszProxyBypass;
        }

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr WinHttpOpen(string pszAgentW, int dwAccessType, string pszProxyW, string pszProxyBypassW, int dwFlags);

        [DllImport("winhttp.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool WinHttpGetProxyForUrl(IntPtr hSession, string lpcwszUrl, ref WINHTTP_AUTOPROXY_OPTIONS pAutoProxyOptions, out WINHTTP_PROXY_INFO pProxyInfo);

        [DllImport("winhttp.dll")]
        private static extern bool WinHttpCloseHandle(IntPtr hInternet);

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalFree(IntPtr hMem);

        #endregion

        /// <summary>
        /// Proxy dla adresu docelowego według skryptu PAC spod podanego adresu.
        /// </summary>
        /// <returns>Adres proxy albo null, gdy połączenie ma być bezpośrednie</returns>
        public static Uri GetProxyForUrlUsingPac(Uri destination, string pacUrl, string userAgent)
        {
            // Only the PAC address flag is set, so no autodetection runs; auto logon lets WinHTTP
            // answer an authentication challenge when fetching the script.
            var opcje = new WINHTTP_AUTOPROXY_OPTIONS { dwFlags = WINHTTP_AUTOPROXY_CONFIG_URL, lpszAutoConfigUrl = pacUrl, fAutoLogonIfChallenged = true };
            return GetProxyForUrl(destination, userAgent, opcje);
        }

        /// <summary>
        /// Proxy dla adresu docelowego według skryptu znalezionego przez autowykrywanie (DHCP, DNS).
        /// </summary>
        /// <returns>Adres proxy albo null, gdy połączenie ma być bezpośrednie</returns>
        public static Uri GetProxyForUrlUsingAutoDiscover(Uri destination, string userAgent)
        {
            // Both detection sources are requested: DHCP (1) OR DNS_A (2) gives 3.
            var opcje = new WINHTTP_AUTOPROXY_OPTIONS
            {
                dwFlags = WINHTTP_AUTOPROXY_AUTO_DETECT,
                dwAutoDetectFlags = WINHTTP_AUTO_DETECT_TYPE_DHCP | WINHTTP_AUTO_DETECT_TYPE_DNS_A,
                fAutoLogonIfChallenged = true
            };
            return GetProxyForUrl(destination, userAgent, opcje);
        }

        private static Uri GetProxyForUrl(Uri destination, string userAgent, WINHTTP_AUTOPROXY_OPTIONS opcje)
        {
            // The session itself uses no proxy, so fetching the script goes out directly.
            IntPtr sesja = WinHttpOpen(userAgent, WINHTTP_ACCESS_TYPE_NO_PROXY, null, null, 0);
            if (sesja == IntPtr.Zero)
            {
                // GetLastWin32Error is meaningful here because the imports set SetLastError.
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            try
            {
                WINHTTP_PROXY_INFO info;
                if (!WinHttpGetProxyForUrl(sesja, destination.AbsoluteUri, ref opcje, out info))
                {
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                }

                try
                {
                    // A direct-access result or a missing proxy string both mean a direct
                    // connection, reported as null.
                    if (info.dwAccessType != WINHTTP_ACCESS_TYPE_NAMED_PROXY || info.lpszProxy == IntPtr.Zero)
                    {
                        return null;
                    }

                    // Lista proxy w postaci "[schemat=]host:port; ..."; bierzemy pierwsze.
                    string proxy = Marshal.PtrToStringUni(info.lpszProxy).Split(new[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries)[0];
                    return new Uri("http://" + proxy.Substring(proxy.IndexOf('=') + 1));
                }
                finally
                {
                    GlobalFree(info.lpszProxy);
                    GlobalFree(info.lpszProxyBypass);
                }
            }
            finally
            {
                // Also runs after the proxy query throws, so an opened session handle is always
                // released.
                WinHttpCloseHandle(sesja);
            }
        }
    }
}
