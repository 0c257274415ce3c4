using mshtml;

namespace TalreTra.Tools
{
    /// <summary>
    /// Delegat używany do obsługi zdarzeń, które występują w kontrolce do wyświetlania zawartości HTML
    /// </summary>
    /// <param name="e">Argumenty zdarzenia.</param>
    public delegate void DHTMLEvent(IHTMLEventObj e);
}
