namespace TalviRix.AktywacjaWebService {
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailZadanieWeryfikacjiRodzajResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class EmailZadanieWeryfikacjiRodzajResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
        
        public EmailZadanieWeryfikacjiRodzajResponse() {
        }
        
        public EmailZadanieWeryfikacjiRodzajResponse(TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja) {
            this.komunikatAktywacja = komunikatAktywacja;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailSprawdzWeryfikacje", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EmailSprawdzWeryfikacjeRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo;
        
        public EmailSprawdzWeryfikacjeRequest() {
        }
        
        public EmailSprawdzWeryfikacjeRequest(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            this.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="EmailSprawdzWeryfikacjeResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    public class EmailSprawdzWeryfikacjeResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja;
        
        public EmailSprawdzWeryfikacjeResponse() {
        }
        
        public EmailSprawdzWeryfikacjeResponse(TalviRix.AktywacjaWebService.KomunikatAktywacja komunikatAktywacja) {
            this.komunikatAktywacja = komunikatAktywacja;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RodzajKontaPobierz", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RodzajKontaPobierzRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.LoginHaslo LoginHaslo;
        
        public RodzajKontaPobierzRequest() {
        }
        
        public RodzajKontaPobierzRequest(TalviRix.AktywacjaWebService.LoginHaslo LoginHaslo) {
            this.LoginHaslo = LoginHaslo;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RodzajKontaPobierzResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class RodzajKontaPobierzResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatKonto RodzajKonta;
        
        public RodzajKontaPobierzResponse() {
        }
        
        public RodzajKontaPobierzResponse(TalviRix.AktywacjaWebService.KomunikatKonto RodzajKonta) {
            this.RodzajKonta = RodzajKonta;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyswietlDaneLogowania", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyswietlDaneLogowaniaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.AktywacjaAsystentInfo AktywacjaAsystentInfo;
        
        public WyswietlDaneLogowaniaRequest() {
        }
        
        public WyswietlDaneLogowaniaRequest(TalviRix.AktywacjaWebService.AktywacjaAsystentInfo AktywacjaAsystentInfo) {
            this.AktywacjaAsystentInfo = AktywacjaAsystentInfo;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyswietlDaneLogowaniaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyswietlDaneLogowaniaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.WyswietlDaneLogowania WyswietlDaneLogowania;
        
        public WyswietlDaneLogowaniaResponse() {
        }
        
        public WyswietlDaneLogowaniaResponse(TalviRix.AktywacjaWebService.WyswietlDaneLogowania WyswietlDaneLogowania) {
            this.WyswietlDaneLogowania = WyswietlDaneLogowania;
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyslijKodAktywacyjny", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyslijKodAktywacyjnyRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string email;
        
        public WyslijKodAktywacyjnyRequest() {
        }
        
        public WyslijKodAktywacyjnyRequest(string email) {
            this.email = email;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WyslijKodAktywacyjnyResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class WyslijKodAktywacyjnyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus;
        
        public WyslijKodAktywacyjnyResponse() {
        }
        
        public WyslijKodAktywacyjnyResponse(TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus) {
            this.KomunikatStatus = KomunikatStatus;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrzypomnijNazweUzytkownika", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrzypomnijNazweUzytkownikaRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public string emailUzytkownicy;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string[] Uzytkownik;
        
        public PrzypomnijNazweUzytkownikaRequest() {
        }
        
        public PrzypomnijNazweUzytkownikaRequest(string emailUzytkownicy, string[] Uzytkownik) {
            this.emailUzytkownicy = emailUzytkownicy;
            this.Uzytkownik = Uzytkownik;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PrzypomnijNazweUzytkownikaResponse", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PrzypomnijNazweUzytkownikaResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus;
        
        public PrzypomnijNazweUzytkownikaResponse() {
        }
        
        public PrzypomnijNazweUzytkownikaResponse(TalviRix.AktywacjaWebService.KomunikatStatus KomunikatStatus) {
            this.KomunikatStatus = KomunikatStatus;
        }
    }
    
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetLicensesList", WrapperNamespace="urn:s", IsWrapped=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class GetLicensesListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public TalviRix.AktywacjaWebService.GetLicensesInput Input;
        
        public GetLicensesListRequest() {
        }
        
        public GetLicensesListRequest(TalviRix.AktywacjaWebService.GetLicensesInput Input) {
            this.Input = Input;
        }
    }
}
