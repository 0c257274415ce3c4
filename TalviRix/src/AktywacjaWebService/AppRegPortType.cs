namespace TalviRix.AktywacjaWebService {
    using System.ServiceModel;
    
    
    [ServiceContractAttribute(Namespace="http://ws.publisher.example/soap/AppReg", ConfigurationName="AktywacjaWebService.AppRegPortType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface AppRegPortType {

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaAktywacjaAsystentResponse AplikacjaAktywacjaAsystent(AplikacjaAktywacjaAsystentRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaDezaktywacjaAsystentResponse AplikacjaDezaktywacjaAsystent(AplikacjaDezaktywacjaAsystentRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaAktywacjaResponse AplikacjaAktywacja(AplikacjaAktywacjaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        DataTestowaResponse DataTestowa(DataTestowaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        TestPolaczeniaWebServiceResponse TestPolaczeniaWebService(TestPolaczeniaWebServiceRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaAktywacjaEWydanieResponse AplikacjaAktywacjaEWydanie(AplikacjaAktywacjaEWydanieRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaRejestracjaResponse AplikacjaRejestracja(AplikacjaRejestracjaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaDeaktywacjaResponse AplikacjaDeaktywacja(AplikacjaDeaktywacjaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaWeryfikacjaResponse AplikacjaWeryfikacja(AplikacjaWeryfikacjaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        EmailZadanieWeryfikacjiResponse EmailZadanieWeryfikacji(EmailZadanieWeryfikacjiRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        EmailZadanieWeryfikacjiRodzajResponse EmailZadanieWeryfikacjiRodzaj(EmailZadanieWeryfikacjiRodzajRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        EmailSprawdzWeryfikacjeResponse EmailSprawdzWeryfikacje(EmailSprawdzWeryfikacjeRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        RodzajKontaPobierzResponse RodzajKontaPobierz(RodzajKontaPobierzRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        WyswietlDaneLogowaniaResponse WyswietlDaneLogowania(WyswietlDaneLogowaniaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        WyslijKodAktywacyjnyResponse WyslijKodAktywacyjny(WyslijKodAktywacyjnyRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        PrzypomnijNazweUzytkownikaResponse PrzypomnijNazweUzytkownika(PrzypomnijNazweUzytkownikaRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        GetLicensesListResponse GetLicensesList(GetLicensesListRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(License))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        AplikacjaAktywacjaAccessResponse AplikacjaAktywacjaAccess(AplikacjaAktywacjaAccessRequest request);
    }
}
