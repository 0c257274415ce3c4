using System.Windows.Forms;
using MyInfoDialog.Enums;

namespace MyInfoDialog
{
    /// <summary>
    /// Pytanie do użytkownika z przyciskami "Tak" i "Nie": to samo okno co MyError i MyInformacja,
    /// z rodzajem PYTANIE albo PYTANIECENTERPARENT.
    /// </summary>
    public class MyPytanie
    {
        /// <summary>
        /// Dialog z pytaniem Tak/Nie.
        /// </summary>
        /// <param name="pytanie">Pytanie do użytkownika.</param>
        /// <param name="centerParent">Czy mam wyświetlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie".</returns>
        public static DialogResult Pokaz(string pytanie, bool centerParent)
        {
            return Pokaz(false, pytanie, centerParent);
        }

        /// <summary>
        /// Dialog z pytaniem Tak/Nie i opcjonalnym przyciskiem "Anuluj".
        /// </summary>
        /// <param name="opcjaAnuluj">Czy wyświetlić Button "Anuluj" ?</param>
        /// <param name="pytanie">Pytanie do użytkownika.</param>
        /// <param name="centerParent">Czy mam wyświetlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", DialogResult.Cancel jeśli kliknąłeś Anuluj.</returns>
        public static DialogResult Pokaz(bool opcjaAnuluj, string pytanie, bool centerParent)
        {
            // Pytanie ma stałe napisy przycisków, więc tekstOk nie jest potrzebny.
            DialogKind rodzaj = centerParent ? DialogKind.PYTANIECENTERPARENT : DialogKind.PYTANIE;
            using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(rodzaj, pytanie, string.Empty, opcjaAnuluj, null))
            {
                return d.ShowDialog();
            }
        }
    }
}
