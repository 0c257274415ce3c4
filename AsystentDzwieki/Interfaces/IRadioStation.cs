using System;

namespace AsystentDzwieki.Interfaces
{
    /// <summary>
    /// Stacja radiowa, której strumień gra <see cref="Odtwarzacz"/>.
    /// </summary>
    public interface IRadioStation
    {
        /// <summary>
        /// Adres strumienia.
        /// </summary>
        Uri StreamAddress { get; }

        /// <summary>
        /// Czy stacja właśnie gra; ustawia odtwarzacz.
        /// </summary>
        bool IsPlaying { get; set; }

        /// <summary>
        /// Po wyłączeniu strumień trzeba otworzyć od nowa.
        /// </summary>
        bool NeedRestart { get; }

        /// <summary>
        /// Wyłączenie wstrzymuje strumień zamiast go zamykać.
        /// </summary>
        bool StopByPause { get; }
    }
}
