namespace TalviRix.TerminarzWebService {
    using System.ServiceModel;
    
    
    [ServiceContractAttribute(Namespace="http://ws.publisher.example/soap/Terminarz", ConfigurationName="TerminarzWebService.TerminarzPortType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface TerminarzPortType {

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Termin))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        TerminyPobierzResponse TerminyPobierz(TerminyPobierzRequest request);

        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Termin))]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true, Style=System.ServiceModel.OperationFormatStyle.Rpc, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        TerminyPobierzDomyslnyZakresResponse TerminyPobierzDomyslnyZakres(TerminyPobierzDomyslnyZakresRequest request);
    }
}
