namespace TalviRix.NordazoAsystentSerwisReference {
    using System.ServiceModel;
    
    
    [ServiceContractAttribute(Namespace="http://ws.publisher.example/soap/NordazoAsystent", ConfigurationName="NordazoAsystentSerwisReference.NordazoAsystentPortType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface NordazoAsystentPortType {

        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse PobierzIloscObserwowanychTematowZNowymiKomentarzami(PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        PobierzSentencjeResponse PobierzSentencje(PobierzSentencjeRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        PobierzImieninyResponse PobierzImieniny(PobierzImieninyRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzImieninyWszystkieResponse PobierzImieninyWszystkie(PobierzImieninyWszystkieRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzSwietaWszystkieResponse PobierzSwietaWszystkie(PobierzSwietaWszystkieRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzKomunikatDlaCiebieResponse PobierzKomunikatDlaCiebie(PobierzKomunikatDlaCiebieRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzKomunikatDlaCiebie2Response PobierzKomunikatDlaCiebie2(PobierzKomunikatDlaCiebie2Request request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzArtykulyRSSResponse pobierzArtykulyRSS(pobierzArtykulyRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzArtykulRSSResponse pobierzArtykulRSS(pobierzArtykulRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzKanalRSSResponse pobierzKanalRSS(pobierzKanalRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzKanalyRSSResponse pobierzKanalyRSS(pobierzKanalyRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzTypPrzepisuRSSResponse pobierzTypPrzepisuRSS(pobierzTypPrzepisuRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        pobierzTypyPrzepisowRSSResponse pobierzTypyPrzepisowRSS(pobierzTypyPrzepisowRSSRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzDostepyResponse PobierzDostepy(PobierzDostepyRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        MechanizmLogowaniaResponse MechanizmLogowania(MechanizmLogowaniaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        DodajGuidAplikacjiResponse DodajGuidAplikacji(DodajGuidAplikacjiRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        MechanizmDodawaniaTmpGuidResponse MechanizmDodawaniaTmpGuid(MechanizmDodawaniaTmpGuidRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Swieta))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imieniny))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Dostep))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Imiona))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PobierzNazwaPrenumeratyResponse PobierzNazwaPrenumeraty(PobierzNazwaPrenumeratyRequest request);
    }
}
