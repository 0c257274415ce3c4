// Zastępnik: usługa terminów Terminarz (SOAP), mały działający zamiennik odpowiadający z pliku
// danych zastępnika Tresci.xml (stubs/Services, README).
using System;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using TalviRix.TerminarzWebService;

namespace Services
{
    /// <summary>
    /// Terminy z pliku danych (dzień i miesiąc) w bieżącym roku: domyślny zakres to cały rok.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class Terminarz : TerminarzPortType
    {
        private readonly XElement tresci;

        public Terminarz(XElement tresci)
        {
            this.tresci = tresci;
        }

        private KomunikatTerminarz TerminyRoku(int rok)
        {
            return new KomunikatTerminarz
            {
                Status = true,
                Terminy = tresci.Elements("termin").Select(t => new Termin
                {
                    Data = new DateTime(rok, (int)t.Attribute("miesiac"), (int)t.Attribute("dzien")),
                    Tytul = (string)t.Attribute("tytul"),
                    Link = (string)t.Attribute("link"),
                    EventKindInt = (int)t.Attribute("rodzaj")
                }).ToArray()
            };
        }

        public TerminyPobierzResponse TerminyPobierz(TerminyPobierzRequest request)
        {
            return new TerminyPobierzResponse { komunikatTerminarz = TerminyRoku(DateTime.Today.Year) };
        }

        public TerminyPobierzDomyslnyZakresResponse TerminyPobierzDomyslnyZakres(TerminyPobierzDomyslnyZakresRequest request)
        {
            return new TerminyPobierzDomyslnyZakresResponse { komunikatTerminarz = TerminyRoku(DateTime.Today.Year) };
        }
    }
}
