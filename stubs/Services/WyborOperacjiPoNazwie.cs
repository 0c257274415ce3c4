// Zastępnik: usługi sieciowe programu uruchomione na tym komputerze (stubs/Services, README).
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Services
{
    /// <summary>
    /// Wybór operacji po nazwie pierwszego elementu treści (w RPC to nazwa operacji). Potrzebny
    /// kontraktom, których wszystkie operacje mają tę samą akcję, jak logowaniePortType ("urn:s").
    /// Nazwę czyta inspektor na kopii komunikatu (tylko inspektor może podmienić komunikat) i zapisuje
    /// we właściwościach komunikatu; selektor wybiera potem operację po tej nazwie.
    /// </summary>
    internal class WyborOperacjiPoNazwie : IEndpointBehavior, IDispatchMessageInspector, IDispatchOperationSelector
    {
        private const string Operacja = "Services.Operacja";

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            var bufor = request.CreateBufferedCopy(int.MaxValue);
            using (var czytnik = bufor.CreateMessage().GetReaderAtBodyContents())
            {
                czytnik.MoveToContent();
                request = bufor.CreateMessage();
                request.Properties[Operacja] = czytnik.LocalName;
            }
            return null;
        }

        public string SelectOperation(ref Message message)
        {
            return (string)message.Properties[Operacja];
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
            endpointDispatcher.DispatchRuntime.OperationSelector = this;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
