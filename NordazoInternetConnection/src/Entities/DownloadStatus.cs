using Nordazo.InternetConnection.Interfaces;

namespace Nordazo.InternetConnection.Entities
{
    /// <summary>
    /// Przechowuje informacje o ściągnięciu pliku oraz informacje diagnostyczne
    /// </summary>
    public class DownloadStatus : Nordazo.InternetConnection.Interfaces.IDownloadStatus
    {        
        private bool _status;
        private string _message;
        private string _path;

        /// <summary>
        /// status operacji
        /// </summary>
        public bool Success { get { return _status; } set { _status = value; } }

        /// <summary>
        /// dodatkowe informacje na temat statusu operacji
        /// </summary>
        public string Message { get { return _message; } set { _message = value; } }

        /// <summary>
        /// Lokalizacja pobranego pliku.
        /// </summary>
        public string FilePath { get { return _path; } set { _path = value; } }

        /// <summary>
        /// Inicjalizacja.
        /// </summary>
        public DownloadStatus(bool status)
        {
            Success = status;
            Message = string.Empty;
            FilePath = string.Empty;
        }
    }
}
