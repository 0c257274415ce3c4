using System;
using System.Threading.Tasks;
using Nordazo.InternetConnection.Interfaces;

namespace Nordazo.InternetConnection.Interfaces
{
    public interface IFileDownloader
    {
        /// <summary>
        /// Takes the document address plus a separate test address; the outcome is reported through
        /// the returned status rather than a return value alone.
        /// </summary>
        Task<IDownloadStatus> DownloadDocumentAsync(string documentAddress, string documentTestAddress);
    }

    /// <summary>
    /// FilePath is meaningful only when Success is true; Message carries the explanation either
    /// way.
    /// </summary>
    public interface IDownloadStatus
    {
        bool Success { get; set; }
        string Message { get; set; }
        string FilePath { get; set; }
    }
}

namespace Nordazo.InternetConnection.Interfaces
{
    public interface IInternetConnectionStatusSupplier
    {
        void Subscribe(IInternetConnectionStatusObserver observer);
        void UnSubscribe(IInternetConnectionStatusObserver observer);
    }
    //interfejs, który będzie używany przez świat zewnętrzny.
    //Ten świat zewnętrzny może się module auto obserwatora zarejestrować.
    //Dzięki temu wszyscy będą dostawali informację o razlicznych zdarzeniach i odpowiednio na nie zareagują
    public interface IInternetConnectionStatusObserver
    {
        /// <summary>
        /// Observers are told per address, so one observer may receive both calls for different
        /// addresses.
        /// </summary>
        void ConnectionErrorHasOccurred(System.Uri address);
        void ConnectionWorksOK(System.Uri address);
    }
}
