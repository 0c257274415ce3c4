namespace TalreTra.LogowanieWebService {
    using System.ServiceModel;
    using System.CodeDom.Compiler;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://ws.publisher.example/soap/logowanie", ConfigurationName="LogowanieWebService.logowaniePortType")]
    public interface logowaniePortType {

        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        LoginResponse Login(LoginRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        AccountCompletionResponse AccountCompletion(AccountCompletionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        InformationResponse Information(InformationRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="urn:s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(Style=System.ServiceModel.OperationFormatStyle.Rpc, SupportFaults=true, Use=System.ServiceModel.OperationFormatUse.Encoded)]
        GetAutoLoginUrlResponse GetAutoLoginUrl(GetAutoLoginUrlRequest request);
    }
}
