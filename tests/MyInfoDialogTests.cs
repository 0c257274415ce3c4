/*
 * Tests the MyError, MyInformacja and MyPytanie dialogs, shown modally as callers show them.
 * Odpowiedz hooks Application.Idle, which fires while the dialog's modal loop waits for input.
 * There it finds the visible InfoDialog, runs the test action on it, and closes the window if
 * nothing set a result, so the show call returns. An exception from the action is captured inside
 * the loop and thrown again after the dialog returns. Private controls are reached through
 * reflection by field name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using MyInfoDialog;
using MyInfoDialog.Okna;
using MyInfoDialog.Teksty;
using Xunit;

namespace TalviRix.Tests
{
    /// <summary>
    /// Okna MyError, MyInformacja i MyPytanie otwierane tak jak przez wołających (pod Xvfb).
    /// </summary>
    public class MyInfoDialogTests
    {
        /// <summary>
        /// Otwiera okno przez <paramref name="pokaz"/>, a gdy się pokaże, wykonuje na nim <paramref name="akcja"/>.
        /// </summary>
        internal static DialogResult Odpowiedz(Func<DialogResult> pokaz, Action<InfoDialog> akcja)
        {
            ExceptionDispatchInfo blad = null;
            // The handler variable is declared first, so the lambda can refer to it and remove
            // itself from Idle.
            EventHandler przyBezczynnosci = null;
            przyBezczynnosci = (s, e) =>
            {
                // Only a visible dialog is used; until one is shown, the handler returns and waits
                // for the next Idle.
                InfoDialog okno = Application.OpenForms.OfType<InfoDialog>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Removing the handler before the action runs means the action runs once, although
                // Idle keeps firing.
                Application.Idle -= przyBezczynnosci;
                try
                {
                    akcja(okno);
                }
                catch (Exception ex)
                {
                    // Catching here keeps the exception from escaping the message loop; it is
                    // thrown again once the dialog has returned.
                    blad = ExceptionDispatchInfo.Capture(ex);
                }
                // Okno, którego żaden przycisk nie zamknął, zamyka test (wynik Cancel), by nie czekać.
                if (okno.DialogResult == DialogResult.None)
                    okno.Close();
            };
            Application.Idle += przyBezczynnosci;
            DialogResult wynik = pokaz();
            // Throw keeps the original stack trace of the failed assertion.
            blad?.Throw();
            return wynik;
        }

        private static T Pole<T>(InfoDialog okno, string nazwa)
        {
            return (T)typeof(InfoDialog).GetField(nazwa, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
        }

        private static void Kliknij(Control kontrolka)
        {
            // OnClick is protected, so it is invoked through reflection to raise Click on a label,
            // which has no PerformClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(kontrolka, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void MyError_PokazujeKomunikatISzczegolyIZamykaSieNaTak()
        {
            string komunikat = null, szczegoly = null, napis = null;
            bool nieWidoczny = true;

            DialogResult wynik = Odpowiedz(
                () => MyError.Pokaz("Brak połączenia z internetem.", "WebException: przekroczony czas", NapisyOk.ZamknijOkno, false),
                okno =>
                {
                    komunikat = Pole<Label>(okno, "infoLabel").Text;
                    szczegoly = Pole<RichTextBox>(okno, "szczegolyRichTextBox").Text;
                    // For an error dialog the No button is expected to be hidden.
                    nieWidoczny = Pole<Button>(okno, "nieButton").Visible;
                    Button tak = Pole<Button>(okno, "takButton");
                    napis = tak.Text;
                    tak.PerformClick();
                });

            Assert.Equal(DialogResult.Yes, wynik);
            // The label holds the message followed by a new line, so only the start of the text is
            // compared.
            Assert.StartsWith("Brak połączenia z internetem." + Environment.NewLine, komunikat);
            Assert.Equal("WebException: przekroczony czas", szczegoly);
            Assert.Equal(NapisyOk.ZamknijOkno, napis);
            Assert.False(nieWidoczny);
        }

        [Theory]
        [InlineData("takButton", DialogResult.Yes)]
        [InlineData("nieButton", DialogResult.No)]
        public void MyPytanie_OdpowiadaPrzyciskiem(string przycisk, DialogResult oczekiwany)
        {
            DialogResult wynik = Odpowiedz(
                () => MyPytanie.Pokaz("Czy na pewno usunąć wydarzenie?", true),
                okno => Pole<Button>(okno, przycisk).PerformClick());

            Assert.Equal(oczekiwany, wynik);
        }

        [Fact]
        public void Szczegoly_PrzelaczajaSieKliknieciem()
        {
            // Records visibility before any click, after the first click and after the second.
            var widoczne = new bool[3];

            Odpowiedz(
                () => MyInformacja.Pokaz("Zapisano ustawienia.", "Plik KonfiguracjaUzytkownika.xml", "OK", false),
                okno =>
                {
                    RichTextBox pole = Pole<RichTextBox>(okno, "szczegolyRichTextBox");
                    Label etykieta = Pole<Label>(okno, "szczegolyLabel");
                    widoczne[0] = pole.Visible;
                    Kliknij(etykieta);
                    widoczne[1] = pole.Visible;
                    Kliknij(etykieta);
                    widoczne[2] = pole.Visible;
                    // Clicking the Yes button closes the dialog, so Odpowiedz does not have to
                    // close it.
                    Pole<Button>(okno, "takButton").PerformClick();
                });

            Assert.Equal(new[] { false, true, false }, widoczne);
        }
    }
}
