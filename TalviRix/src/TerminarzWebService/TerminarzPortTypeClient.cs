namespace TalviRix.TerminarzWebService {

    /// <summary>
    /// Klient WCF usługi Terminarz. Adres i wiązanie bierze z konfiguracji programu (element endpoint
    /// kontraktu "TerminarzWebService.TerminarzPortType").
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TerminarzPortTypeClient : System.ServiceModel.ClientBase<TalviRix.TerminarzWebService.TerminarzPortType>, TalviRix.TerminarzWebService.TerminarzPortType {

        public TerminarzPortTypeClient() {
        }

        TalviRix.TerminarzWebService.TerminyPobierzResponse TalviRix.TerminarzWebService.TerminarzPortType.TerminyPobierz(TalviRix.TerminarzWebService.TerminyPobierzRequest request) {
            return base.Channel.TerminyPobierz(request);
        }

        TalviRix.TerminarzWebService.TerminyPobierzDomyslnyZakresResponse TalviRix.TerminarzWebService.TerminarzPortType.TerminyPobierzDomyslnyZakres(TalviRix.TerminarzWebService.TerminyPobierzDomyslnyZakresRequest request) {
            return base.Channel.TerminyPobierzDomyslnyZakres(request);
        }

        /// <summary>
        /// Terminy z domyślnego zakresu usługi.
        /// </summary>
        public TalviRix.TerminarzWebService.KomunikatTerminarz TerminyPobierzDomyslnyZakres() {
            TalviRix.TerminarzWebService.TerminyPobierzDomyslnyZakresRequest inValue = new TalviRix.TerminarzWebService.TerminyPobierzDomyslnyZakresRequest();
            TalviRix.TerminarzWebService.TerminyPobierzDomyslnyZakresResponse retVal = ((TalviRix.TerminarzWebService.TerminarzPortType)(this)).TerminyPobierzDomyslnyZakres(inValue);
            return retVal.komunikatTerminarz;
        }
    }
}
