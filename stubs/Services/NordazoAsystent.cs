// Zastępnik: usługa treści NordazoAsystent (SOAP), mały działający zamiennik odpowiadający z pliku
// danych zastępnika Tresci.xml (stubs/Services, README).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using TalviRix.NordazoAsystentSerwisReference;

namespace Services
{
    /// <summary>
    /// Sentencje, imieniny, święta i przepisy z pliku danych, według wartości zapytania. Płatnych dostępów
    /// nie ma. Zarejestrowane identyfikatory instalacji trzyma w pamięci, póki działa.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class NordazoAsystent : NordazoAsystentPortType
    {
        private readonly XElement tresci;
        private readonly HashSet<string> guidy = new HashSet<string>();

        public NordazoAsystent(XElement tresci)
        {
            this.tresci = tresci;
        }

        private static int Liczba(XElement element, string atrybut)
        {
            return (int?)element.Attribute(atrybut) ?? 0;
        }

        private bool Zapisz(params string[] wartosci)
        {
            if (wartosci.Any(string.IsNullOrEmpty))
                return false;
            lock (guidy)
                return guidy.Add(string.Join("|", wartosci));
        }

        public PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse PobierzIloscObserwowanychTematowZNowymiKomentarzami(PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest request)
        {
            // Zastępnik nie ma forum: nie ma obserwowanych tematów.
            return new PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse { Ilosc = "0" };
        }

        public PobierzSentencjeResponse PobierzSentencje(PobierzSentencjeRequest request)
        {
            // Sentencja dnia: kolejna z pliku według dnia roku.
            var sentencje = tresci.Elements("sentencja").ToList();
            var sentencja = sentencje[DateTime.Today.DayOfYear % sentencje.Count];
            return new PobierzSentencjeResponse { Sentencje = new Sentencja { Autor = (string)sentencja.Attribute("autor"), Tresc = (string)sentencja.Attribute("tresc") } };
        }

        public PobierzImieninyResponse PobierzImieniny(PobierzImieninyRequest request)
        {
            return new PobierzImieninyResponse
            {
                Imie = tresci.Elements("imieniny")
                    .Where(i => Liczba(i, "dzien") == request.Data.Day && Liczba(i, "miesiac") == request.Data.Month)
                    .Select(i => new Imiona { Imie = (string)i.Attribute("imie") }).ToArray()
            };
        }

        public PobierzImieninyWszystkieResponse PobierzImieninyWszystkie(PobierzImieninyWszystkieRequest request)
        {
            return new PobierzImieninyWszystkieResponse { Imie = new Imieniny[0] };
        }

        public PobierzSwietaWszystkieResponse PobierzSwietaWszystkie(PobierzSwietaWszystkieRequest request)
        {
            return new PobierzSwietaWszystkieResponse
            {
                Imie = tresci.Elements("swieto").Select(s => new Swieta
                {
                    Dzien = Liczba(s, "dzien"),
                    Miesiac = Liczba(s, "miesiac"),
                    Rok = Liczba(s, "rok"),
                    IdTypSwieta = Liczba(s, "typ"),
                    Nazwa = (string)s.Attribute("nazwa")
                }).ToArray()
            };
        }

        public PobierzKomunikatDlaCiebieResponse PobierzKomunikatDlaCiebie(PobierzKomunikatDlaCiebieRequest request)
        {
            return new PobierzKomunikatDlaCiebieResponse { PokazKomunikaty = false };
        }

        public PobierzKomunikatDlaCiebie2Response PobierzKomunikatDlaCiebie2(PobierzKomunikatDlaCiebie2Request request)
        {
            return new PobierzKomunikatDlaCiebie2Response { SzyfrowanieTest = new SzyfrowanieTest() };
        }

        public pobierzArtykulyRSSResponse pobierzArtykulyRSS(pobierzArtykulyRSSRequest request)
        {
            return new pobierzArtykulyRSSResponse { KomunikatListaRSS = new KomunikatListaRSS() };
        }

        public pobierzArtykulRSSResponse pobierzArtykulRSS(pobierzArtykulRSSRequest request)
        {
            var a = tresci.Elements("artykul").FirstOrDefault(e => Liczba(e, "id") == request.id);
            if (a == null)
                return new pobierzArtykulRSSResponse { KomunikatArtykulRSS = new KomunikatArtykulRSS() };
            DateTime data = DateTime.Parse((string)a.Attribute("data"), CultureInfo.InvariantCulture);
            return new pobierzArtykulRSSResponse
            {
                KomunikatArtykulRSS = new KomunikatArtykulRSS
                {
                    Dane = new Artykul
                    {
                        Id = request.id,
                        KanalId = Liczba(a, "kanal"),
                        TypPrzepisuId = Liczba(a, "typ"),
                        Pozycja = Liczba(a, "pozycja"),
                        Tytul = (string)a.Attribute("tytul"),
                        Opis = (string)a.Attribute("opis"),
                        Tresc = a.Value,
                        Autor = (string)a.Attribute("autor"),
                        Guid = (string)a.Attribute("guid"),
                        Link = (string)a.Attribute("link"),
                        Obrazek = string.Empty,
                        ObrazekBase64 = string.Empty,
                        Widoczny = true,
                        DataDodania = data,
                        DataModyfikacji = data,
                        DataPublikacji = data,
                        GlownyData = data,
                        WyswietlOd = data,
                        WyswietlDo = data.AddYears(10)
                    }
                }
            };
        }

        public pobierzKanalRSSResponse pobierzKanalRSS(pobierzKanalRSSRequest request)
        {
            var k = tresci.Elements("kanal").FirstOrDefault(e => Liczba(e, "id") == request.id);
            return new pobierzKanalRSSResponse
            {
                KomunikatKanalRSS = new KomunikatKanalRSS
                {
                    Dane = k == null ? null : new Kanal
                    {
                        Id = request.id,
                        Nazwa = (string)k.Attribute("nazwa"),
                        IloscZnakowZajawka = Liczba(k, "zajawka"),
                        Url = (string)k.Attribute("url"),
                        DataModyfikacji = DateTime.Today
                    }
                }
            };
        }

        public pobierzKanalyRSSResponse pobierzKanalyRSS(pobierzKanalyRSSRequest request)
        {
            return new pobierzKanalyRSSResponse { KomunikatKanalyRSS = new KomunikatKanalyRSS() };
        }

        public pobierzTypPrzepisuRSSResponse pobierzTypPrzepisuRSS(pobierzTypPrzepisuRSSRequest request)
        {
            var t = tresci.Elements("typPrzepisu").FirstOrDefault(e => Liczba(e, "id") == request.id);
            return new pobierzTypPrzepisuRSSResponse
            {
                KomunikatTypPrzepisuRSS = new KomunikatTypPrzepisuRSS
                {
                    Dane = t == null ? null : new TypPrzepisu { Id = request.id, Nazwa = (string)t.Attribute("nazwa"), NazwaLPoj = (string)t.Attribute("nazwaLPoj") }
                }
            };
        }

        public pobierzTypyPrzepisowRSSResponse pobierzTypyPrzepisowRSS(pobierzTypyPrzepisowRSSRequest request)
        {
            return new pobierzTypyPrzepisowRSSResponse { KomunikatTypyPrzepisowRSS = new KomunikatTypyPrzepisowRSS() };
        }

        public PobierzDostepyResponse PobierzDostepy(PobierzDostepyRequest request)
        {
            return new PobierzDostepyResponse { Dostepy = new Dostep[0] };
        }

        public MechanizmLogowaniaResponse MechanizmLogowania(MechanizmLogowaniaRequest request)
        {
            return new MechanizmLogowaniaResponse { ZapiszGuid = Zapisz(request.Guid, request.Klucz, request.IdLogowania) };
        }

        public DodajGuidAplikacjiResponse DodajGuidAplikacji(DodajGuidAplikacjiRequest request)
        {
            return new DodajGuidAplikacjiResponse { ZapiszGuid = request.IdAplikacja > 0 && Zapisz(request.Guid, request.IdAplikacja.ToString()) };
        }

        public MechanizmDodawaniaTmpGuidResponse MechanizmDodawaniaTmpGuid(MechanizmDodawaniaTmpGuidRequest request)
        {
            return new MechanizmDodawaniaTmpGuidResponse { ZapiszGuidTmp = Zapisz(request.GuidTmp, request.Guid, request.IdAplikacja) };
        }

        public PobierzNazwaPrenumeratyResponse PobierzNazwaPrenumeraty(PobierzNazwaPrenumeratyRequest request)
        {
            return new PobierzNazwaPrenumeratyResponse { TekstStatus = new TekstStatus() };
        }
    }
}
