namespace TalreTra.LogowanieWebService {
    using System.Diagnostics;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.ComponentModel;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class logowaniePortTypeClient : System.ServiceModel.ClientBase<logowaniePortType>, logowaniePortType {

        public logowaniePortTypeClient() {
        }

        public logowaniePortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public logowaniePortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public logowaniePortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public logowaniePortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse logowaniePortType.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public loginResult Login(account account) {
            LoginRequest inValue = new LoginRequest();
            inValue.account = account;
            LoginResponse retVal = ((logowaniePortType)(this)).Login(inValue);
            return retVal.result;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        AccountCompletionResponse logowaniePortType.AccountCompletion(AccountCompletionRequest request) {
            return base.Channel.AccountCompletion(request);
        }
        
        public accountCompletionResult AccountCompletion(account account) {
            AccountCompletionRequest inValue = new AccountCompletionRequest();
            inValue.account = account;
            AccountCompletionResponse retVal = ((logowaniePortType)(this)).AccountCompletion(inValue);
            return retVal.result;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        InformationResponse logowaniePortType.Information(InformationRequest request) {
            return base.Channel.Information(request);
        }
        
        public informationResult Information(information information_data) {
            InformationRequest inValue = new InformationRequest();
            inValue.information_data = information_data;
            InformationResponse retVal = ((logowaniePortType)(this)).Information(inValue);
            return retVal.result;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAutoLoginUrlResponse logowaniePortType.GetAutoLoginUrl(GetAutoLoginUrlRequest request) {
            return base.Channel.GetAutoLoginUrl(request);
        }
        
        public autologinUrls GetAutoLoginUrl(int accountId) {
            GetAutoLoginUrlRequest inValue = new GetAutoLoginUrlRequest();
            inValue.accountId = accountId;
            GetAutoLoginUrlResponse retVal = ((logowaniePortType)(this)).GetAutoLoginUrl(inValue);
            return retVal.autologinUrls;
        }
    }
}
