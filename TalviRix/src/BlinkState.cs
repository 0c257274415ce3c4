using System.Windows.Controls;
using System.Windows.Threading;
using AsystentDzwieki;
using AsystentDzwieki.Enums;
using TalviRix.Enums;

namespace TalviRix
{
    /// <summary>
    /// Nowość w module (aktualności, sygnały dnia) widziana przez okno główne
    /// (OknoGlowne.RefreshModuleView): zamknięcie otwartego panelu modułu albo miganie jego przycisku
    /// z dźwiękiem.
    /// </summary>
    internal sealed class BlinkState
    {
        public OknoGlowne Window;
        public Button BlinkButton;
        public ModulyAplikacji ModuleKind;
        /// <summary>
        /// Stoper migania przycisku w chwili zdarzenia (null, gdy przycisk jeszcze nie migał).
        /// </summary>
        public DispatcherTimer BlinkTimer;
        /// <summary>
        /// Czy nowość ma być ogłoszona dźwiękiem (ustawienia ogólne).
        /// </summary>
        public bool IsBlinkOn;

        /// <summary>
        /// Zamyka otwarty panel modułu.
        /// </summary>
        public void CloseWindowOnce()
        {
            Window.OknoZawartoscZamknij();
        }

        /// <summary>
        /// Zamyka otwarty panel modułu i przywraca przyciski menu.
        /// </summary>
        public void CloseAndReset()
        {
            CloseWindowOnce();
        }

        /// <summary>
        /// Panel modułu nie jest otwarty: przycisk zaczyna migać.
        /// </summary>
        public void UpdateBlinkState()
        {
            RunBlinkLoop();
        }

        /// <summary>
        /// Uruchamia miganie przycisku, o ile już nie miga, i gra dźwięk nowości.
        /// </summary>
        public void RunBlinkLoop()
        {
            if (BlinkTimer != null && BlinkTimer.IsEnabled)
                return;
            Window.InicjujTimerMiganie(BlinkButton);
            if (IsBlinkOn)
                Odtwarzacz.Instance.DzwiekOdtworz(ModuleKind == ModulyAplikacji.SYGNALY_DNIA ? RodzajDzwieku.SygnalyDnia : RodzajDzwieku.Aktualnosci);
        }
    }
}
