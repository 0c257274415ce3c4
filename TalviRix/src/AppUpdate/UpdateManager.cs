/*
 * Keeps local copies of a remote XML module-settings file in the roaming folder and compares or
 * stores per-module values against them. CheckAndUpdate first checks the connection. When online
 * and not in logged mode, it either downloads to a temporary file, validates that file against a
 * schema beside the entry assembly and swaps it in as the mode file, or, on first run, downloads
 * the same content under both the main and mode names. CompareModuleOptions reports whether two
 * Moduly objects differ for one module, and any lookup failure re-fetches both files through
 * DownloadUpdateFile. SaveModuleOption writes a changed value back into the main file.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using TalviRix.Enums;
using TalviRix.Klasy;
using TalviRix.Narzedziowe;
using TalviRix.Teksty.Bledy;
using ASYSTENTUstawienia;
using MyInfoDialog;

namespace AppUpdate
{
    /// <summary>
    /// All members are static, so the class is only used through its type name.
    /// </summary>
    internal abstract class UpdateManager
    {
        /// <summary>
        /// The same address is used for the connection check and as the download source.
        /// </summary>
        private static string _adres = Adresy.AdresXmlAktualizacja.adres;
        /// <summary>
        /// The three file names are read from resources once, when the type is first used, and are
        /// all combined with the roaming folder.
        /// </summary>
        private static string _trybPlik = Resources2.ResourceStrings.u62qixKY9I(1640);
        private static string _plik = Resources2.ResourceStrings.u62qixKY9I(1608);
        /// <summary>
        /// The download is written here first, so the mode file is replaced only after the new
        /// content passes schema validation.
        /// </summary>
        private static string _plikTymczasowy = Resources2.ResourceStrings.u62qixKY9I(32766);
        /// <summary>
        /// Once set, every later CheckAndUpdate call in the process skips downloading, because
        /// nothing here resets it.
        /// </summary>
        private static bool _trybZalogowany;

        ///<summary>
        ///funkcja pobiera plik XML z aktualizacją do katalogu roaming
        ///</summary>
        /// <returns>true gdy brak połączenia z internetem</returns>
        public static bool CheckAndUpdate()
        {
            // Stays false on download or validation errors, so the caller sees true only when the
            // connection check fails.
            bool wynik = false;

            try
            {
                // sprawdzam połączenie z internetem
                if (!InternetConnection.SprawdzPolaczenie(_adres))
                {
                    wynik = true;
                }
                else if (!_trybZalogowany)
                {
                    // RelativeOrAbsolute accepts the address whether or not it carries a scheme.
                    Uri link = new Uri(_adres, UriKind.RelativeOrAbsolute);
                    WebClient wc = new WebClient();

                    // sprawdzam czy w katalogu roaming jest już plik XML
                    if (File.Exists(Path.Combine(Ustawienia.KatalogRoaming, _plik)))
                    {
                        // Errors in download, validation or the file swap are handled here and do
                        // not reach the outer catch, so no dialog is shown for them.
                        try
                        {
                            // pobieram plik do pliku tymczasowego
                            wc.DownloadFile(link, Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy));

                            XmlReaderSettings readerSettings = new XmlReaderSettings();
                            // The schema is looked up in the directory of the running executable,
                            // not the roaming folder.
                            string schemat = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                                Resources2.ResourceStrings.u62qixKY9I(32736));

                            // Without the schema nothing is validated, and the flag turns off
                            // further update attempts.
                            if (!File.Exists(schemat))
                            {
                                MyError.Pokaz(Inne.BladBrakPliku, true);
                                _trybZalogowany = true;
                            }
                            else
                            {
                                // A null target namespace makes the reader take the namespace
                                // declared inside the schema file.
                                readerSettings.Schemas.Add(null, schemat);
                                readerSettings.ValidationType = ValidationType.Schema;
                                readerSettings.DtdProcessing = DtdProcessing.Parse;
                                // With no resolver, external references in the downloaded file are
                                // not fetched.
                                readerSettings.XmlResolver = null;

                                using (XmlReader reader = XmlReader.Create(
                                    Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy), readerSettings))
                                {
                                    // With ValidationType.Schema and no validation handler, a
                                    // schema violation throws during Load, which sends control to
                                    // the catch below before the mode file is touched; the loaded
                                    // document itself is discarded.
                                    new XmlDocument().Load(reader);
                                }

                                // podmieniam plik trybu na pobrany
                                File.Delete(Path.Combine(Ustawienia.KatalogRoaming, _trybPlik));
                                // The old mode file is deleted first because File.Move throws when
                                // the destination already exists.
                                File.Move(Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy),
                                    Path.Combine(Ustawienia.KatalogRoaming, _trybPlik));
                                File.Delete(Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy));
                            }
                        }
                        catch
                        {
                            // The flag is set only if the temporary file exists, so a failure
                            // before it was written leaves updates enabled and a later call
                            // retries.
                            if (File.Exists(Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy)))
                            {
                                File.Delete(Path.Combine(Ustawienia.KatalogRoaming, _plikTymczasowy));
                                _trybZalogowany = true;
                            }
                        }
                    }
                    else
                    {
                        // Pierwszy start: katalog programu w roaming jeszcze nie istnieje.
                        Directory.CreateDirectory(Ustawienia.KatalogRoaming);
                        // On first run both names receive the same downloaded content without
                        // schema validation.
                        wc.DownloadFile(link, Path.Combine(Ustawienia.KatalogRoaming, _plik));
                        wc.DownloadFile(link, Path.Combine(Ustawienia.KatalogRoaming, _trybPlik));
                        // Clears the roaming update subfolder so no files from an earlier
                        // installation remain.
                        DeleteOldFiles();
                    }

                    // Reached only when the branch above completes without an unhandled error.
                    wc.Dispose();
                }
            }
            catch (Exception blad)
            {
                // Any unexpected error, including a failed first-run download, ends up here and
                // the method returns false.
                MyError.Pokaz(Inne.BladAplikacji, blad.ToString(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, true);
            }

            return wynik;
        }

        /// <summary>
        /// Both local files are deleted before downloading, so if the first download fails, both
        /// are missing until a later call succeeds; all errors are swallowed.
        /// </summary>
        public static void DownloadUpdateFile()
        {
            try
            {
                WebClient wc = new WebClient();

                // tworzę adres pliku XML do aktualizacji
                Uri link = new Uri(_adres, UriKind.RelativeOrAbsolute);

                // sprawdzam czy jest w katalogu roaming xml dla aktualizacji
                if (File.Exists(Path.Combine(Ustawienia.KatalogRoaming, _plik)))
                {
                    // jeżeli tak to go usuwam
                    File.Delete(Path.Combine(Ustawienia.KatalogRoaming, _plik));
                }

                // sprawdzam czy w katalogu roaming jest wersja do aktualizowania
                if (File.Exists(Path.Combine(Ustawienia.KatalogRoaming, _trybPlik)))
                {
                    // usuwam go ażeby wprowadzić w późniejszym czasie
                    File.Delete(Path.Combine(Ustawienia.KatalogRoaming, _trybPlik));
                }

                // The main file and the mode file get identical content, as in the first-run path
                // of CheckAndUpdate.
                wc.DownloadFile(link, Path.Combine(Ustawienia.KatalogRoaming, _plik));

                // pobieram ten sam plik jako plik trybu
                wc.DownloadFile(link, Path.Combine(Ustawienia.KatalogRoaming, _trybPlik));
                wc.Dispose();
            }
            catch
            {
            }
        }

        ///<summary>
        ///funkcja kasuje zduplikowane aktualizację w lokalizacji danych
        ///</summary>
        /// <remarks>
        /// funkcja kasuje wszystkie pliki znajdujące się w katalogu aktualizacji w katalogu roaming
        /// </remarks>
        public static void DeleteOldFiles()
        {
            // Only files directly in the subfolder are deleted, and subdirectories are left alone.
            // Array.ForEach stops at the first file that cannot be deleted, and the swallowed
            // error leaves the remaining files in place.
            try
            {
                // pobieram katalog roaming dla aktualizacji
                string folderRoaming = Path.Combine(Ustawienia.KatalogRoaming, Resources2.ResourceStrings.u62qixKY9I(19938));

                // sprawdzam czy jest katalog
                if (!Directory.Exists(folderRoaming))
                {
                    // jeżeli nie ma katalogu przerywam
                    return;
                }

                // pobieram wszystkie pliki znajdujące się w katalogu
                string[] listaPlikowXml = Directory.GetFiles(folderRoaming);

                // kasuję wszystkie pliki
                Array.ForEach(listaPlikowXml, el => File.Delete(el));
            }

            // przechwytuję wszystkie możliwe wyjątki
            catch
            {
            }
        }

        /// <summary>
        /// Returns true when the application's value differs from the file's value for the given
        /// module. Module compares the module's Data, while Value and Name each compare the Data of
        /// one option whose name comes from resources. For example, application Data "A" against
        /// file Data "B" gives true.
        /// </summary>
        public static bool CompareModuleOptions(Moduly wersjaAplikacji, Moduly wersjaPliku,
            ModulyAplikacji idModulu, ModuleLoadFlags.AccessLevel poziom)
        {
            bool strata;

            switch (poziom)
            {
                case ModuleLoadFlags.AccessLevel.Module:
                    // Find returns null when the module or option is missing, and the resulting
                    // exception is caught below.
                    try
                    {
                        // porównuję dane modułu
                        string daneAplikacja =
                            wersjaAplikacji.ListaModulow.Find(x => x.Id == (int)idModulu).Data;
                        string danePlik =
                            wersjaPliku.ListaModulow.Find(x => x.Id == (int)idModulu).Data;

                        // A null value on the application side throws here and falls into the
                        // catch, while a null file value with a non-null application value gives
                        // true.
                        if (daneAplikacja.Equals(danePlik))
                        {
                            strata = false;
                        }
                        else
                        {
                            strata = true;
                        }
                    }
                    catch
                    {
                        // A missing entry is treated as a damaged file: both copies are downloaded
                        // again and no difference is reported.
                        DownloadUpdateFile();
                        strata = false;
                    }
                    break;

                case ModuleLoadFlags.AccessLevel.Value:
                    try
                    {
                        //sprawdzanie dla typu uruchomienia
                        string uruchomienieAplikacja =
                            wersjaAplikacji.ListaModulow.Find(x => x.Id == (int)idModulu).Opcje.Find(y => y.Nazwa == Resources2.ResourceStrings.u62qixKY9I(1012)).Data;
                        string uruchomieniePlik =
                            wersjaPliku.ListaModulow.Find(x => x.Id == (int)idModulu).Opcje.Find(y => y.Nazwa == Resources2.ResourceStrings.u62qixKY9I(1012)).Data;

                        if (uruchomienieAplikacja.Equals(uruchomieniePlik))
                        {
                            strata = false;
                        }
                        else
                        {
                            strata = true;
                        }
                    }
                    catch
                    {
                        DownloadUpdateFile();
                        strata = false;
                    }
                    break;

                case ModuleLoadFlags.AccessLevel.Name:
                    try
                    {
                        string opcjaAplikacja =
                            wersjaAplikacji.ListaModulow.Find(x => x.Id == (int)idModulu).Opcje.Find(y => y.Nazwa == Resources2.ResourceStrings.u62qixKY9I(1028)).Data;
                        string opcjaPlik =
                            wersjaPliku.ListaModulow.Find(x => x.Id == (int)idModulu).Opcje.Find(y => y.Nazwa == Resources2.ResourceStrings.u62qixKY9I(1028)).Data;

                        if (opcjaAplikacja.Equals(opcjaPlik))
                        {
                            strata = false;
                        }
                        else
                        {
                            strata = true;
                        }
                    }
                    catch
                    {
                        DownloadUpdateFile();
                        strata = false;
                    }
                    break;

                // Unhandled levels report no difference and never trigger a download.
                default:
                    return false;
            }

            return strata;
        }

        /// <summary>
        /// An empty opcja writes the module's own Data, and any other value writes the Data of the
        /// option with that name. The whole wersjaPliku object is then serialized over the main
        /// file, not the mode file. A missing module or option throws, is swallowed, and leaves the
        /// file unwritten.
        /// </summary>
        public static void SaveModuleOption(Moduly wersjaPliku, int id, string wartosc, string opcja)
        {
            try
            {
                if (opcja == string.Empty)
                {
                    wersjaPliku.ListaModulow.Find(x => x.Id == id).Data = wartosc;
                }
                else
                {
                    wersjaPliku.ListaModulow.Find(x => x.Id == id).Opcje.Find(y => y.Nazwa == opcja).Data = wartosc;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(Moduly));
                // StreamWriter overwrites any existing file at this path.
                using (TextWriter writer = new StreamWriter(Path.Combine(Ustawienia.KatalogRoaming, _plik)))
                {
                    serializer.Serialize(writer, wersjaPliku);
                }
            }
            catch
            {
                // ignored
            }
        }
    }
}
