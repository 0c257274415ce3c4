namespace TalviRix.AktywacjaWebService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AppRegPortTypeClient : System.ServiceModel.ClientBase<AppRegPortType>, AppRegPortType {
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppRegPortTypeClient() {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppRegPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppRegPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppRegPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AppRegPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaAktywacjaAsystentResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaAktywacjaAsystent(TalviRix.AktywacjaWebService.AplikacjaAktywacjaAsystentRequest request) {
            return base.Channel.AplikacjaAktywacjaAsystent(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAsystent AplikacjaAktywacjaAsystent(TalviRix.AktywacjaWebService.AktywacjaAsystentInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaAsystentRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaAktywacjaAsystentRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaAsystentResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaAktywacjaAsystent(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaDezaktywacjaAsystentResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaDezaktywacjaAsystent(TalviRix.AktywacjaWebService.AplikacjaDezaktywacjaAsystentRequest request) {
            return base.Channel.AplikacjaDezaktywacjaAsystent(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAsystent AplikacjaDezaktywacjaAsystent(TalviRix.AktywacjaWebService.AktywacjaAsystentInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaDezaktywacjaAsystentRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaDezaktywacjaAsystentRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaDezaktywacjaAsystentResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaDezaktywacjaAsystent(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaAktywacjaResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaAktywacja(TalviRix.AktywacjaWebService.AplikacjaAktywacjaRequest request) {
            return base.Channel.AplikacjaAktywacja(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaAktywacja(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaAktywacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaAktywacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.DataTestowaResponse TalviRix.AktywacjaWebService.AppRegPortType.DataTestowa(TalviRix.AktywacjaWebService.DataTestowaRequest request) {
            return base.Channel.DataTestowa(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.DateTime DataTestowa() {
            TalviRix.AktywacjaWebService.DataTestowaRequest inValue = new TalviRix.AktywacjaWebService.DataTestowaRequest();
            TalviRix.AktywacjaWebService.DataTestowaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).DataTestowa(inValue);
            return retVal.data;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.TestPolaczeniaWebServiceResponse TalviRix.AktywacjaWebService.AppRegPortType.TestPolaczeniaWebService(TalviRix.AktywacjaWebService.TestPolaczeniaWebServiceRequest request) {
            return base.Channel.TestPolaczeniaWebService(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public System.DateTime TestPolaczeniaWebService() {
            TalviRix.AktywacjaWebService.TestPolaczeniaWebServiceRequest inValue = new TalviRix.AktywacjaWebService.TestPolaczeniaWebServiceRequest();
            TalviRix.AktywacjaWebService.TestPolaczeniaWebServiceResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).TestPolaczeniaWebService(inValue);
            return retVal.data;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaAktywacjaEWydanieResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaAktywacjaEWydanie(TalviRix.AktywacjaWebService.AplikacjaAktywacjaEWydanieRequest request) {
            return base.Channel.AplikacjaAktywacjaEWydanie(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaAktywacjaEWydanie(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaEWydanieRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaAktywacjaEWydanieRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaEWydanieResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaAktywacjaEWydanie(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaRejestracjaResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaRejestracja(TalviRix.AktywacjaWebService.AplikacjaRejestracjaRequest request) {
            return base.Channel.AplikacjaRejestracja(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaRejestracja(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaRejestracjaRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaRejestracjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaRejestracjaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaRejestracja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaDeaktywacjaResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaDeaktywacja(TalviRix.AktywacjaWebService.AplikacjaDeaktywacjaRequest request) {
            return base.Channel.AplikacjaDeaktywacja(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaDeaktywacja(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaDeaktywacjaRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaDeaktywacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaDeaktywacjaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaDeaktywacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaWeryfikacjaResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaWeryfikacja(TalviRix.AktywacjaWebService.AplikacjaWeryfikacjaRequest request) {
            return base.Channel.AplikacjaWeryfikacja(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaWeryfikacja(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.AplikacjaWeryfikacjaRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaWeryfikacjaRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.AplikacjaWeryfikacjaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaWeryfikacja(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiResponse TalviRix.AktywacjaWebService.AppRegPortType.EmailZadanieWeryfikacji(TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRequest request) {
            return base.Channel.EmailZadanieWeryfikacji(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja EmailZadanieWeryfikacji(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRequest inValue = new TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).EmailZadanieWeryfikacji(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRodzajResponse TalviRix.AktywacjaWebService.AppRegPortType.EmailZadanieWeryfikacjiRodzaj(TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRodzajRequest request) {
            return base.Channel.EmailZadanieWeryfikacjiRodzaj(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja EmailZadanieWeryfikacjiRodzaj(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo, int rodzajKonta) {
            TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRodzajRequest inValue = new TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRodzajRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            inValue.rodzajKonta = rodzajKonta;
            TalviRix.AktywacjaWebService.EmailZadanieWeryfikacjiRodzajResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).EmailZadanieWeryfikacjiRodzaj(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.EmailSprawdzWeryfikacjeResponse TalviRix.AktywacjaWebService.AppRegPortType.EmailSprawdzWeryfikacje(TalviRix.AktywacjaWebService.EmailSprawdzWeryfikacjeRequest request) {
            return base.Channel.EmailSprawdzWeryfikacje(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja EmailSprawdzWeryfikacje(TalviRix.AktywacjaWebService.AktywacjaAplikacjiInfo aktywacjaAplikacjiInfo) {
            TalviRix.AktywacjaWebService.EmailSprawdzWeryfikacjeRequest inValue = new TalviRix.AktywacjaWebService.EmailSprawdzWeryfikacjeRequest();
            inValue.aktywacjaAplikacjiInfo = aktywacjaAplikacjiInfo;
            TalviRix.AktywacjaWebService.EmailSprawdzWeryfikacjeResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).EmailSprawdzWeryfikacje(inValue);
            return retVal.komunikatAktywacja;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.RodzajKontaPobierzResponse TalviRix.AktywacjaWebService.AppRegPortType.RodzajKontaPobierz(TalviRix.AktywacjaWebService.RodzajKontaPobierzRequest request) {
            return base.Channel.RodzajKontaPobierz(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatKonto RodzajKontaPobierz(TalviRix.AktywacjaWebService.LoginHaslo LoginHaslo) {
            TalviRix.AktywacjaWebService.RodzajKontaPobierzRequest inValue = new TalviRix.AktywacjaWebService.RodzajKontaPobierzRequest();
            inValue.LoginHaslo = LoginHaslo;
            TalviRix.AktywacjaWebService.RodzajKontaPobierzResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).RodzajKontaPobierz(inValue);
            return retVal.RodzajKonta;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.WyswietlDaneLogowaniaResponse TalviRix.AktywacjaWebService.AppRegPortType.WyswietlDaneLogowania(TalviRix.AktywacjaWebService.WyswietlDaneLogowaniaRequest request) {
            return base.Channel.WyswietlDaneLogowania(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.WyswietlDaneLogowania WyswietlDaneLogowania(TalviRix.AktywacjaWebService.AktywacjaAsystentInfo AktywacjaAsystentInfo) {
            TalviRix.AktywacjaWebService.WyswietlDaneLogowaniaRequest inValue = new TalviRix.AktywacjaWebService.WyswietlDaneLogowaniaRequest();
            inValue.AktywacjaAsystentInfo = AktywacjaAsystentInfo;
            TalviRix.AktywacjaWebService.WyswietlDaneLogowaniaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).WyswietlDaneLogowania(inValue);
            return retVal.WyswietlDaneLogowania;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.WyslijKodAktywacyjnyResponse TalviRix.AktywacjaWebService.AppRegPortType.WyslijKodAktywacyjny(TalviRix.AktywacjaWebService.WyslijKodAktywacyjnyRequest request) {
            return base.Channel.WyslijKodAktywacyjny(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatStatus WyslijKodAktywacyjny(string email) {
            TalviRix.AktywacjaWebService.WyslijKodAktywacyjnyRequest inValue = new TalviRix.AktywacjaWebService.WyslijKodAktywacyjnyRequest();
            inValue.email = email;
            TalviRix.AktywacjaWebService.WyslijKodAktywacyjnyResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).WyslijKodAktywacyjny(inValue);
            return retVal.KomunikatStatus;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.PrzypomnijNazweUzytkownikaResponse TalviRix.AktywacjaWebService.AppRegPortType.PrzypomnijNazweUzytkownika(TalviRix.AktywacjaWebService.PrzypomnijNazweUzytkownikaRequest request) {
            return base.Channel.PrzypomnijNazweUzytkownika(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatStatus PrzypomnijNazweUzytkownika(string emailUzytkownicy, string[] Uzytkownik) {
            TalviRix.AktywacjaWebService.PrzypomnijNazweUzytkownikaRequest inValue = new TalviRix.AktywacjaWebService.PrzypomnijNazweUzytkownikaRequest();
            inValue.emailUzytkownicy = emailUzytkownicy;
            inValue.Uzytkownik = Uzytkownik;
            TalviRix.AktywacjaWebService.PrzypomnijNazweUzytkownikaResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).PrzypomnijNazweUzytkownika(inValue);
            return retVal.KomunikatStatus;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.GetLicensesListResponse TalviRix.AktywacjaWebService.AppRegPortType.GetLicensesList(TalviRix.AktywacjaWebService.GetLicensesListRequest request) {
            return base.Channel.GetLicensesList(request);
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.LicensesList GetLicensesList(TalviRix.AktywacjaWebService.GetLicensesInput Input) {
            TalviRix.AktywacjaWebService.GetLicensesListRequest inValue = new TalviRix.AktywacjaWebService.GetLicensesListRequest();
            inValue.Input = Input;
            TalviRix.AktywacjaWebService.GetLicensesListResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).GetLicensesList(inValue);
            return retVal.LicensesList;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.AktywacjaWebService.AplikacjaAktywacjaAccessResponse TalviRix.AktywacjaWebService.AppRegPortType.AplikacjaAktywacjaAccess(TalviRix.AktywacjaWebService.AplikacjaAktywacjaAccessRequest request) {
            return base.Channel.AplikacjaAktywacjaAccess(request);
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.AktywacjaWebService.KomunikatAktywacja AplikacjaAktywacjaAccess(int idApp, int accessId) {
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaAccessRequest inValue = new TalviRix.AktywacjaWebService.AplikacjaAktywacjaAccessRequest();
            inValue.idApp = idApp;
            inValue.accessId = accessId;
            TalviRix.AktywacjaWebService.AplikacjaAktywacjaAccessResponse retVal = ((TalviRix.AktywacjaWebService.AppRegPortType)(this)).AplikacjaAktywacjaAccess(inValue);
            return retVal.komunikatAktywacja;
        }
    }
}
