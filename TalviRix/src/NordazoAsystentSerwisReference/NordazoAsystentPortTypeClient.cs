/*
 * Gives callers typed access to the remote NordazoAsystentPortType operations over a WCF channel.
 * A caller first chooses an endpoint through one of the constructors, then calls a plain-argument
 * method. That method packs its arguments into a request object and routes it through an
 * interface-typed call to base.Channel, then returns one member of the reply. The class declares
 * no fields of its own, so any state lives in ClientBase and every call on one instance goes
 * through the same channel. Arguments and replies pass through without validation or null checks.
 */
namespace TalviRix.NordazoAsystentSerwisReference
{
    /// <summary>
    /// WCF client proxy for NordazoAsystentPortType. Each operation appears twice: an explicit
    /// interface member that forwards a wrapped request message to the channel, and a public
    /// convenience method that builds that request from plain arguments and unwraps one field of
    /// the response. The channel is opened lazily by ClientBase on first use, so construction alone
    /// makes no network call.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class NordazoAsystentPortTypeClient : System.ServiceModel.ClientBase<TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType>, TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType
    {
        
        /// <summary>
        /// Takes binding and address from the application configuration entry for this contract, so
        /// that entry must exist. The NoInlining option, used on every member here, stops the JIT
        /// from folding the method into its caller, and DebuggerStepThrough makes the debugger step
        /// over this class's code.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NordazoAsystentPortTypeClient()
        {
        }
        
        /// <summary>
        /// Selects a configuration endpoint element by its name, which must match an entry; both
        /// binding and address then come from that entry.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NordazoAsystentPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        /// <summary>
        /// Keeps the binding and behaviours of the named configuration entry but replaces its
        /// address with this string, which ClientBase turns into an EndpointAddress.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NordazoAsystentPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        /// <summary>
        /// Same as the string overload, except the caller supplies a ready EndpointAddress, so any
        /// identity or headers it carries are used as given.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NordazoAsystentPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        /// <summary>
        /// Needs no configuration file at all: both binding and address are supplied in code, which
        /// suits callers that build endpoints at run time.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NordazoAsystentPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        /// <summary>
        /// EditorBrowsable Advanced hides this member from default completion lists. As an explicit
        /// interface member it can only be called through a NordazoAsystentPortType reference,
        /// which is how the public overload below reaches it.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzIloscObserwowanychTematowZNowymiKomentarzami(TalviRix.NordazoAsystentSerwisReference.PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest request)
        {
            // Hands the wrapped request to the channel. Any reply, communication error or fault
            // exception goes straight back to the caller, since nothing here catches or retries.
            return base.Channel.PobierzIloscObserwowanychTematowZNowymiKomentarzami(request);
        }
        
        /// <summary>
        /// IdLogowanie and KluczAplikacji are copied into the request without checks. The count
        /// arrives as a string, not a number, so callers must parse Ilosc themselves.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string PobierzIloscObserwowanychTematowZNowymiKomentarzami(string IdLogowanie, string KluczAplikacji)
        {
            // The request is a fresh object on every call, so nothing from an earlier call can
            // leak into this one.
            TalviRix.NordazoAsystentSerwisReference.PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzIloscObserwowanychTematowZNowymiKomentarzamiRequest();
            inValue.IdLogowanie = IdLogowanie;
            inValue.KluczAplikacji = KluczAplikacji;
            // The cast to the interface is what binds this call to the explicit member above.
            // Without it the call would not compile, because explicit implementations are not
            // visible through the class type.
            TalviRix.NordazoAsystentSerwisReference.PobierzIloscObserwowanychTematowZNowymiKomentarzamiResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzIloscObserwowanychTematowZNowymiKomentarzami(inValue);
            // Only Ilosc is taken from the reply. Because nothing checks for null, a null reply
            // would throw NullReferenceException on this access.
            return retVal.Ilosc;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzSentencjeResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzSentencje(TalviRix.NordazoAsystentSerwisReference.PobierzSentencjeRequest request)
        {
            // Forwards the empty request unchanged; the channel serializes it and returns the
            // typed reply.
            return base.Channel.PobierzSentencje(request);
        }
        
        /// <summary>
        /// Takes no arguments and returns a single Sentencja object rather than an array, read from
        /// the reply member Sentencje.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.Sentencja PobierzSentencje()
        {
            // Even an operation with no inputs builds a request instance, because the contract
            // method takes a wrapper message rather than a parameter list.
            TalviRix.NordazoAsystentSerwisReference.PobierzSentencjeRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzSentencjeRequest();
            TalviRix.NordazoAsystentSerwisReference.PobierzSentencjeResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzSentencje(inValue);
            // The Sentencje member is returned as received, so a null value reaches the caller
            // unchanged.
            return retVal.Sentencje;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzImieninyResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzImieniny(TalviRix.NordazoAsystentSerwisReference.PobierzImieninyRequest request)
        {
            // Forwards the date-carrying request to the channel with no conversion of the DateTime
            // here.
            return base.Channel.PobierzImieniny(request);
        }
        
        /// <summary>
        /// Data is a value type and cannot be null, but default(DateTime) is still sent as given,
        /// since no range check is made.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.Imiona[] PobierzImieniny(System.DateTime Data)
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzImieninyRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzImieninyRequest();
            // The DateTime is copied into the request as it stands; its Kind is not changed by
            // this method.
            inValue.Data = Data;
            TalviRix.NordazoAsystentSerwisReference.PobierzImieninyResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzImieniny(inValue);
            // Returns the Imie array of the reply. Callers should be ready for it to be empty or
            // null, since nothing here replaces a missing array.
            return retVal.Imie;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzImieninyWszystkieResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzImieninyWszystkie(TalviRix.NordazoAsystentSerwisReference.PobierzImieninyWszystkieRequest request)
        {
            // Plain pass-through to the channel, like the other explicit members.
            return base.Channel.PobierzImieninyWszystkie(request);
        }
        
        /// <summary>
        /// Takes no inputs. The reply member it reads is again named Imie, but here it is typed as
        /// Imieniny[] instead of the Imiona[] returned by PobierzImieniny.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.Imieniny[] PobierzImieninyWszystkie()
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzImieninyWszystkieRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzImieninyWszystkieRequest();
            TalviRix.NordazoAsystentSerwisReference.PobierzImieninyWszystkieResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzImieninyWszystkie(inValue);
            // The array is handed back as received, with no copying or filtering.
            return retVal.Imie;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzSwietaWszystkieResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzSwietaWszystkie(TalviRix.NordazoAsystentSerwisReference.PobierzSwietaWszystkieRequest request)
        {
            // Plain pass-through to the channel for the empty request built below.
            return base.Channel.PobierzSwietaWszystkie(request);
        }
        
        /// <summary>
        /// Takes no inputs and returns a Swieta array.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.Swieta[] PobierzSwietaWszystkie()
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzSwietaWszystkieRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzSwietaWszystkieRequest();
            TalviRix.NordazoAsystentSerwisReference.PobierzSwietaWszystkieResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzSwietaWszystkie(inValue);
            // The Swieta array is read from a reply member named Imie. That name is set by the
            // response type, so a rename there means changing this line too.
            return retVal.Imie;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebieResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzKomunikatDlaCiebie(TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebieRequest request)
        {
            // Sends the seven-field request to the channel unchanged.
            return base.Channel.PobierzKomunikatDlaCiebie(request);
        }
        
        /// <summary>
        /// Seven strings are copied field by field in parameter order. Because all share one type,
        /// swapping two arguments still compiles, and only the service could notice the mix-up.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool PobierzKomunikatDlaCiebie(string UIDAplikacji, string KluczPlatne, string IdUserPlatne, string KluczForum, string IdUserForum, string KluczSklep, string IdUserSklep)
        {
            // Null arguments are not replaced; each field takes whatever reference the caller
            // passed.
            TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebieRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebieRequest();
            inValue.UIDAplikacji = UIDAplikacji;
            inValue.KluczPlatne = KluczPlatne;
            inValue.IdUserPlatne = IdUserPlatne;
            inValue.KluczForum = KluczForum;
            inValue.IdUserForum = IdUserForum;
            inValue.KluczSklep = KluczSklep;
            inValue.IdUserSklep = IdUserSklep;
            TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebieResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzKomunikatDlaCiebie(inValue);
            // Only the bool PokazKomunikaty is kept from the reply. Any other content of the
            // response is dropped here.
            return retVal.PokazKomunikaty;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebie2Response TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzKomunikatDlaCiebie2(TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebie2Request request)
        {
            // Pass-through to the channel; the reply type differs from PobierzKomunikatDlaCiebie
            // even though the inputs match.
            return base.Channel.PobierzKomunikatDlaCiebie2(request);
        }
        
        /// <summary>
        /// Takes the same seven arguments as PobierzKomunikatDlaCiebie and fills the request the
        /// same way, but returns a SzyfrowanieTest object instead of a bool.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.SzyfrowanieTest PobierzKomunikatDlaCiebie2(string UIDAplikacji, string KluczPlatne, string IdUserPlatne, string KluczForum, string IdUserForum, string KluczSklep, string IdUserSklep)
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebie2Request inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebie2Request();
            inValue.UIDAplikacji = UIDAplikacji;
            inValue.KluczPlatne = KluczPlatne;
            inValue.IdUserPlatne = IdUserPlatne;
            inValue.KluczForum = KluczForum;
            inValue.IdUserForum = IdUserForum;
            inValue.KluczSklep = KluczSklep;
            inValue.IdUserSklep = IdUserSklep;
            TalviRix.NordazoAsystentSerwisReference.PobierzKomunikatDlaCiebie2Response retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzKomunikatDlaCiebie2(inValue);
            // The SzyfrowanieTest member is returned as received; no null check guards the reply.
            return retVal.SzyfrowanieTest;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzArtykulyRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzArtykulyRSS(TalviRix.NordazoAsystentSerwisReference.pobierzArtykulyRSSRequest request)
        {
            // Forwards the request holding dzialId and tylkoWidoczne to the channel.
            return base.Channel.pobierzArtykulyRSS(request);
        }
        
        /// <summary>
        /// The lowercase name follows the contract member it forwards to. For example,
        /// pobierzArtykulyRSS(5, true) builds a request with dzialId = 5 and tylkoWidoczne = true,
        /// and returns that reply's KomunikatListaRSS.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatListaRSS pobierzArtykulyRSS(int dzialId, bool tylkoWidoczne)
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzArtykulyRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzArtykulyRSSRequest();
            // No range check is made, so a zero or negative dzialId is sent to the service
            // unchanged.
            inValue.dzialId = dzialId;
            inValue.tylkoWidoczne = tylkoWidoczne;
            TalviRix.NordazoAsystentSerwisReference.pobierzArtykulyRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzArtykulyRSS(inValue);
            // A single KomunikatListaRSS object comes back rather than an array; any list it
            // carries is unpacked by the caller.
            return retVal.KomunikatListaRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzArtykulRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzArtykulRSS(TalviRix.NordazoAsystentSerwisReference.pobierzArtykulRSSRequest request)
        {
            // Pass-through to the channel for the single-id request.
            return base.Channel.pobierzArtykulRSS(request);
        }
        
        /// <summary>
        /// The id is an int, so it is never null, but zero and negative values are forwarded
        /// without checks.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatArtykulRSS pobierzArtykulRSS(int id)
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzArtykulRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzArtykulRSSRequest();
            inValue.id = id;
            TalviRix.NordazoAsystentSerwisReference.pobierzArtykulRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzArtykulRSS(inValue);
            // Returns the KomunikatArtykulRSS member as received from the reply.
            return retVal.KomunikatArtykulRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzKanalRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzKanalRSS(TalviRix.NordazoAsystentSerwisReference.pobierzKanalRSSRequest request)
        {
            // Pass-through to the channel, matching the pattern of the other explicit members.
            return base.Channel.pobierzKanalRSS(request);
        }
        
        /// <summary>
        /// Takes one int id and, for example, pobierzKanalRSS(3) sends a request with id = 3 and
        /// returns that reply's KomunikatKanalRSS.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatKanalRSS pobierzKanalRSS(int id)
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzKanalRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzKanalRSSRequest();
            inValue.id = id;
            TalviRix.NordazoAsystentSerwisReference.pobierzKanalRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzKanalRSS(inValue);
            // The reply member is returned without a null check, so a null reply throws here.
            return retVal.KomunikatKanalRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzKanalyRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzKanalyRSS(TalviRix.NordazoAsystentSerwisReference.pobierzKanalyRSSRequest request)
        {
            // Forwards the empty request; the service alone decides what it returns.
            return base.Channel.pobierzKanalyRSS(request);
        }
        
        /// <summary>
        /// Takes no inputs and returns one KomunikatKanalyRSS object wrapping the result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatKanalyRSS pobierzKanalyRSS()
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzKanalyRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzKanalyRSSRequest();
            TalviRix.NordazoAsystentSerwisReference.pobierzKanalyRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzKanalyRSS(inValue);
            // Returns the KomunikatKanalyRSS member of the reply unchanged.
            return retVal.KomunikatKanalyRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzTypPrzepisuRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzTypPrzepisuRSS(TalviRix.NordazoAsystentSerwisReference.pobierzTypPrzepisuRSSRequest request)
        {
            // Pass-through to the channel for the id-carrying request.
            return base.Channel.pobierzTypPrzepisuRSS(request);
        }
        
        /// <summary>
        /// Same single-int shape as pobierzKanalRSS: the id is copied into the request and one
        /// member of the reply is returned.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatTypPrzepisuRSS pobierzTypPrzepisuRSS(int id)
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzTypPrzepisuRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzTypPrzepisuRSSRequest();
            inValue.id = id;
            TalviRix.NordazoAsystentSerwisReference.pobierzTypPrzepisuRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzTypPrzepisuRSS(inValue);
            // Returns the KomunikatTypPrzepisuRSS member as received.
            return retVal.KomunikatTypPrzepisuRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.pobierzTypyPrzepisowRSSResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.pobierzTypyPrzepisowRSS(TalviRix.NordazoAsystentSerwisReference.pobierzTypyPrzepisowRSSRequest request)
        {
            // Plain forwarding of the empty request.
            return base.Channel.pobierzTypyPrzepisowRSS(request);
        }
        
        /// <summary>
        /// Takes no inputs and returns one KomunikatTypyPrzepisowRSS object, read from the reply
        /// member of that name.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.KomunikatTypyPrzepisowRSS pobierzTypyPrzepisowRSS()
        {
            TalviRix.NordazoAsystentSerwisReference.pobierzTypyPrzepisowRSSRequest inValue = new TalviRix.NordazoAsystentSerwisReference.pobierzTypyPrzepisowRSSRequest();
            TalviRix.NordazoAsystentSerwisReference.pobierzTypyPrzepisowRSSResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).pobierzTypyPrzepisowRSS(inValue);
            return retVal.KomunikatTypyPrzepisowRSS;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzDostepyResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzDostepy(TalviRix.NordazoAsystentSerwisReference.PobierzDostepyRequest request)
        {
            // Sends the six-field request to the channel unchanged.
            return base.Channel.PobierzDostepy(request);
        }
        
        /// <summary>
        /// Takes five strings and an int. Uid, Klucz, IdLogowanie, Token and SumaKontrolna are
        /// forwarded exactly as passed, and SumaKontrolna is not computed here, so the caller must
        /// supply it already formed.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.Dostep[] PobierzDostepy(string Uid, string Klucz, string IdLogowanie, string Token, string SumaKontrolna, int IdAplikacji)
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzDostepyRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzDostepyRequest();
            inValue.Uid = Uid;
            inValue.Klucz = Klucz;
            inValue.IdLogowanie = IdLogowanie;
            inValue.Token = Token;
            inValue.SumaKontrolna = SumaKontrolna;
            // IdAplikacji is the only non-string input, so it is always sent, with zero if the
            // caller passes default.
            inValue.IdAplikacji = IdAplikacji;
            TalviRix.NordazoAsystentSerwisReference.PobierzDostepyResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzDostepy(inValue);
            // Returns the Dostepy array from the reply, which may be empty or null as nothing here
            // substitutes a default.
            return retVal.Dostepy;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.MechanizmLogowaniaResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.MechanizmLogowania(TalviRix.NordazoAsystentSerwisReference.MechanizmLogowaniaRequest request)
        {
            // Pass-through to the channel for the three-string request.
            return base.Channel.MechanizmLogowania(request);
        }
        
        /// <summary>
        /// Klucz, IdLogowania and Guid are all strings; Guid is not parsed or checked for format
        /// before sending.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MechanizmLogowania(string Klucz, string IdLogowania, string Guid)
        {
            TalviRix.NordazoAsystentSerwisReference.MechanizmLogowaniaRequest inValue = new TalviRix.NordazoAsystentSerwisReference.MechanizmLogowaniaRequest();
            inValue.Klucz = Klucz;
            inValue.IdLogowania = IdLogowania;
            inValue.Guid = Guid;
            TalviRix.NordazoAsystentSerwisReference.MechanizmLogowaniaResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).MechanizmLogowania(inValue);
            // The bool result is the reply's ZapiszGuid member.
            return retVal.ZapiszGuid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.DodajGuidAplikacjiResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.DodajGuidAplikacji(TalviRix.NordazoAsystentSerwisReference.DodajGuidAplikacjiRequest request)
        {
            // Forwards the request with the string Guid, the int id and the DateTime unchanged.
            return base.Channel.DodajGuidAplikacji(request);
        }
        
        /// <summary>
        /// Guid is a string rather than System.Guid, so any text is sent. IdAplikacja is an int
        /// here, unlike the string of the same name in MechanizmDodawaniaTmpGuid.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool DodajGuidAplikacji(string Guid, int IdAplikacja, System.DateTime Data)
        {
            TalviRix.NordazoAsystentSerwisReference.DodajGuidAplikacjiRequest inValue = new TalviRix.NordazoAsystentSerwisReference.DodajGuidAplikacjiRequest();
            inValue.Guid = Guid;
            inValue.IdAplikacja = IdAplikacja;
            inValue.Data = Data;
            TalviRix.NordazoAsystentSerwisReference.DodajGuidAplikacjiResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).DodajGuidAplikacji(inValue);
            // The bool result comes from a reply member named ZapiszGuid, the same name
            // MechanizmLogowania reads from its own response type.
            return retVal.ZapiszGuid;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.MechanizmDodawaniaTmpGuidResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.MechanizmDodawaniaTmpGuid(TalviRix.NordazoAsystentSerwisReference.MechanizmDodawaniaTmpGuidRequest request)
        {
            // Pass-through to the channel for the three-string request.
            return base.Channel.MechanizmDodawaniaTmpGuid(request);
        }
        
        /// <summary>
        /// All three inputs, including IdAplikacja, are strings, so a numeric id must be converted
        /// to text by the caller before this call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool MechanizmDodawaniaTmpGuid(string Guid, string IdAplikacja, string GuidTmp)
        {
            TalviRix.NordazoAsystentSerwisReference.MechanizmDodawaniaTmpGuidRequest inValue = new TalviRix.NordazoAsystentSerwisReference.MechanizmDodawaniaTmpGuidRequest();
            inValue.Guid = Guid;
            inValue.IdAplikacja = IdAplikacja;
            inValue.GuidTmp = GuidTmp;
            TalviRix.NordazoAsystentSerwisReference.MechanizmDodawaniaTmpGuidResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).MechanizmDodawaniaTmpGuid(inValue);
            // Returns the reply's ZapiszGuidTmp bool as received.
            return retVal.ZapiszGuidTmp;
        }
        
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        TalviRix.NordazoAsystentSerwisReference.PobierzNazwaPrenumeratyResponse TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType.PobierzNazwaPrenumeraty(TalviRix.NordazoAsystentSerwisReference.PobierzNazwaPrenumeratyRequest request)
        {
            // Plain forwarding of the empty request to the channel.
            return base.Channel.PobierzNazwaPrenumeraty(request);
        }
        
        /// <summary>
        /// Takes no inputs and returns one TekstStatus object from the reply.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TalviRix.NordazoAsystentSerwisReference.TekstStatus PobierzNazwaPrenumeraty()
        {
            TalviRix.NordazoAsystentSerwisReference.PobierzNazwaPrenumeratyRequest inValue = new TalviRix.NordazoAsystentSerwisReference.PobierzNazwaPrenumeratyRequest();
            TalviRix.NordazoAsystentSerwisReference.PobierzNazwaPrenumeratyResponse retVal = ((TalviRix.NordazoAsystentSerwisReference.NordazoAsystentPortType)(this)).PobierzNazwaPrenumeraty(inValue);
            // Returns the TekstStatus member unchanged; a null reply would throw on this access.
            return retVal.TekstStatus;
        }
    }
}
