/*
 * Runs the update work on a background thread: fetching an XML description of the available
 * version and downloading the installer it names into the temp folder. Results go back to
 * whichever window built the object, through that window's Dispatcher. Each job shares one _thread
 * slot, so a new job starts only when no earlier one is still alive. Stopping is cooperative:
 * StopThread sets _shutdownEvent, and the worker checks it at set points through
 * CzyZatrzymanoWatek, which answers by setting _threadStopped.
 */
using System;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Xml.Serialization;
using System.IO;
using System.Windows;
using TalviRix.Narzedziowe;
using TalviRix.Okna;

namespace TalviRix.Aktualizacja
{
    public class AktualizacjaAplikacji
    {
        #region poradoff

        public static string UrlPlikInfoAktualizacja
        {
            get
            {
                return Properties.Settings.Default.AdresInfoAktualizacji;
            }
        }

        /// <summary>
        /// Returns the same setting as UrlPlikInfoAktualizacja, so the connection test and the XML
        /// download use one address.
        /// </summary>
        public static string UrlTestPolaczenie
        {
            get
            {
                return Properties.Settings.Default.AdresInfoAktualizacji;
            }
        }

        /// <summary>
        /// Read from the entry assembly, not from the assembly that holds this class.
        /// </summary>
        public static Version AktualnaWersja
        {
            get
            {
                return Assembly.GetEntryAssembly().GetName().Version;
            }
        }

        /// <summary>
        /// Signatures used to wrap the window callbacks for Dispatcher.Invoke and BeginInvoke.
        /// </summary>
        public delegate void DelegateCheckForUpdateFinished(AktualizacjaInfo info);
        public delegate void DelegateDownloadInstallerFinished(InstallerInfo info);

        private readonly OknoAktualizacjaAplikacji _oknoAktualizacjaAplikacji;
        private readonly OknoGlowne _okno;

        /// <summary>
        /// Reset before each new thread starts, so a stop request left over from an earlier job
        /// cannot cancel the new one at its first check.
        /// </summary>
        private readonly ManualResetEvent _shutdownEvent;
        private readonly ManualResetEvent _threadStopped;
        private Thread _thread;


        /// <summary>
        /// Only one of the two window fields is set; the other stays null, and
        /// ZakonczSprawdzanieWersji reports to whichever one is set.
        /// </summary>
        public AktualizacjaAplikacji(OknoAktualizacjaAplikacji okno)
        {
            _oknoAktualizacjaAplikacji = okno;
            _okno = null;
            _shutdownEvent = new ManualResetEvent(false);
            _threadStopped = new ManualResetEvent(false);
        }

        public AktualizacjaAplikacji(OknoGlowne okno)
        {
            _oknoAktualizacjaAplikacji = null;
            _okno = okno;
            _shutdownEvent = new ManualResetEvent(false);
            _threadStopped = new ManualResetEvent(false);
        }

        public void PobieranieAktualizacji(AktualizacjaInfo aktualizacjaInfo)
        {
            // If a job is already running, the call is ignored and nothing is reported.
            if (_thread == null || !_thread.IsAlive)
            {
                _thread = new Thread(() => PobierzInstalator(aktualizacjaInfo));
                _shutdownEvent.Reset();
                _threadStopped.Reset();
                _thread.Start();
            }
        }
        public void SprawdzDostepnaWersje()
        {
            if (_thread == null || _thread.IsAlive == false)
            {
                _thread = new Thread(PobierzInformacjeOWersji);
                _shutdownEvent.Reset();
                _threadStopped.Reset();
                _thread.Start();
            }
            else
            {
                // A check asked for while a thread is busy is answered at once with null, on the
                // caller's thread.
                ZakonczSprawdzanieWersji(null);
            }
        }

        private void PobierzInformacjeOWersji()
        {
            var info = new AktualizacjaInfo();
            // The loop body runs at most once, since every path ends in break; it lets the
            // no-connection case skip the download and still reach the report below.
            while (true)
            {
                Stream stream = null;
                TextReader reader = null;

                try
                {
                    if (!InternetConnection.SprawdzPolaczenie(UrlTestPolaczenie))
                    {
                        info.Blad = TalviRix.Teksty.Bledy.Inne.BladPolaczenieInternetowe;
                        break;
                    }

                    stream = new WebClient().OpenRead(UrlPlikInfoAktualizacja);

                    reader = new StreamReader(stream);

                    var serializer = (new XmlSerializer(typeof(AktualizacjaInfo)));
                    // The whole object is replaced by the deserialized one, so a Blad set earlier
                    // does not carry over.
                    info = serializer.Deserialize(reader) as AktualizacjaInfo;

                    break;
                }
                catch (Exception exception)
                {
                    // Any failure while opening or parsing keeps the empty info and marks it with
                    // the error text.
                    info.Blad = TalviRix.Teksty.Bledy.Aktualizacja.BladSprawdzanieAktualizacji;
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                    }
                    if (stream != null)
                    {
                        stream.Close();
                    }
                }

                break;
            }

            ZakonczSprawdzanieWersji(info);
        }

        private void ZakonczSprawdzanieWersji(AktualizacjaInfo aktualizacjaInfo)
        {
            if (_oknoAktualizacjaAplikacji != null)
            {
                // Invoke is synchronous, so the worker waits until the UI thread has run the
                // callback.
                _oknoAktualizacjaAplikacji.Dispatcher.Invoke(new DelegateCheckForUpdateFinished(_oknoAktualizacjaAplikacji.OnCheckForUpdateFinished), aktualizacjaInfo);
                return;
            }

            if (_okno != null)
            {
                ((_okno).Dispatcher).Invoke(new DelegateCheckForUpdateFinished((_okno).OnCheckForUpdateFinished), aktualizacjaInfo);
            }
        }

        private void PobierzInstalator(AktualizacjaInfo aktualizacjaInfo)
        {
            // Stop checks come before the request, after the headers, after each written chunk and
            // before the report.
            if (CzyZatrzymanoWatek())
            {
                return;
            }

            string file = string.Empty;

            var instalator = new InstallerInfo();

            try
            {
                Uri uri = new Uri(aktualizacjaInfo.SciezkaExe);
                // The installer is run afterwards, so it is taken only over HTTPS.
                if (uri.Scheme != Uri.UriSchemeHttps)
                {
                    throw new WebException(uri.Scheme);
                }
                string fileName = System.IO.Path.GetFileNameWithoutExtension(uri.LocalPath);
                string extension = System.IO.Path.GetExtension(uri.LocalPath);
                WebResponse response = WebRequest.Create(uri).GetResponse();

                int total = 0;
                // A missing or unparsable Content-Length leaves total at 0, which the copy loop
                // takes to mean unknown length.
                for (int iter = 0; iter < response.Headers.Count; iter++)
                {
                    try
                    {
                        var value = response.Headers.Get(iter);
                        if (response.Headers.GetKey(iter).ToLower() == "Content-Length".ToLower())
                        {
                            total = Convert.ToInt32(value);
                        }
                    }
                    catch (Exception exception)
                    {
                    }
                }

                if (CzyZatrzymanoWatek())
                {
                    return;
                }

                file = Path.Combine(Path.GetTempPath(), fileName + extension);
                if (File.Exists(file))
                {
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch
                    {
                    }

                    // If the old file could not be deleted, a random name is used instead, with
                    // its dot replaced by an underscore and the URL extension appended, e.g.
                    // abc12345.xyz becomes abc12345_xyz.exe.
                    if (File.Exists(file))
                    {
                        string name = Path.GetRandomFileName();
                        name = name.Replace('.', '_');
                        name += extension;
                        file = Path.Combine(Path.GetTempPath(), name);
                    }
                }

                Stream responseStream = response.GetResponseStream();
                long totalReadBytes = 0;
                byte[] buffer = new byte[8192];
                // CreateNew throws if the file exists, and that lands in the catch below as an
                // error.
                FileStream fileDestin = new FileStream(file, FileMode.CreateNew);

                // With a known length, the last read is trimmed to the bytes still due: for total
                // 20000, reads ask for 8192, 8192, then 3616. With an unknown length, reading goes
                // on until the stream returns 0.
                while (total == 0 || totalReadBytes < total)
                {
                    int size = 8192;
                    if (total != 0 && totalReadBytes + size > total)
                    {
                        size = (int) (total - totalReadBytes);
                    }

                    int readCount = responseStream.Read(buffer, 0, size);
                    if (readCount <= 0)
                    {
                        break;
                    }

                    fileDestin.Write(buffer, 0, readCount);

                    if (CzyZatrzymanoWatek())
                    {
                        return;
                    }

                    totalReadBytes += readCount;
                }

                fileDestin.Close();
                responseStream.Close();

                instalator.Sciezka = file;
            }
            catch
            {
                // Any failure, including a non-HTTPS scheme or a bad URI, marks the result as an
                // error and removes a partly written file.
                instalator.Error = true;
                if (file.Length > 0)
                {
                    try
                    {
                        System.IO.File.Delete(file);
                    }
                    catch
                    {
                    }
                }
            }

            // A stopped job reports nothing.
            if (CzyZatrzymanoWatek())
            {
                return;
            }

            // BeginInvoke posts the result without waiting for the UI thread.
            _oknoAktualizacjaAplikacji.Dispatcher.BeginInvoke(new DelegateDownloadInstallerFinished(_oknoAktualizacjaAplikacji.OnDownloadInstallerinished), instalator);
        }

        public void StopThread()
        {
            if (_thread == null || !_thread.IsAlive)
            {
                return;
            }

            _shutdownEvent.Set();
            // The wait runs in 100 ms slices with App.DoEvents between them; the loop also ends
            // when the thread exits without signalling, as the version check never calls
            // CzyZatrzymanoWatek.
            while (_thread.IsAlive)
            {
                if (WaitHandle.WaitAll(new WaitHandle[] { _threadStopped }, 100, true))
                {
                    break;
                }

                App.DoEvents();
            }
        }

        private bool CzyZatrzymanoWatek()
        {
            // A zero timeout makes this a non-blocking poll. Setting _threadStopped lets
            // StopThread stop waiting before the thread has fully exited.
            if (_shutdownEvent.WaitOne(0, true))
            {
                _threadStopped.Set();
                return true;
            }
            return false;
        }
        

        #endregion
    }
}
