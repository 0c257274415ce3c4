namespace TalviRix.TerminarzWebService {
    using System;
    using System.Xml.Serialization;

    // Klasy danych i komunikatów usługi Terminarz (RPC/Encoded), w kształcie, w jakim czyta je Shell.CalendarSyncer.

    /// <summary>
    /// Termin z kalendarza wydawcy; EventKindInt to numer rodzaju wydarzenia (EventKind).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/Terminarz")]
    public partial class Termin {
        public DateTime Data { get; set; }
        public string Tytul { get; set; }
        public string Link { get; set; }
        public int EventKindInt { get; set; }
    }

    /// <summary>
    /// Odpowiedź z listą terminów.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [SoapType(Namespace="http://ws.publisher.example/soap/Terminarz")]
    public partial class KomunikatTerminarz {
        public bool Status { get; set; }
        public TalviRix.TerminarzWebService.Termin[] Terminy { get; set; }
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminyPobierz", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TerminyPobierzRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminyPobierzResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TerminyPobierzResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.TerminarzWebService.KomunikatTerminarz komunikatTerminarz;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminyPobierzDomyslnyZakres", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TerminyPobierzDomyslnyZakresRequest {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="TerminyPobierzDomyslnyZakresResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    public partial class TerminyPobierzDomyslnyZakresResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.TerminarzWebService.KomunikatTerminarz komunikatTerminarz;
    }
}
