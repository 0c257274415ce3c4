using System;
using System.Windows.Forms;

namespace MyInfoDialog
{
    /// <summary>
    /// Every Pokaz overload here builds the dialog with one of the ERROR kinds. The only difference
    /// between the two branches of each method is whether the kind centres on the parent or on the
    /// screen. Every other argument is identical in both branches, so a change to one branch must
    /// be copied to the other.
    /// </summary>
    public class MyError
    {
        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst "OK" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, bool centerParent)
        {
            if (centerParent)
            {
                // With no button text from the caller, the text comes from
                // Tlumaczenie_GetSlownikFrazy with index 0. Details are passed as an empty string
                // so that no details section is shown, and the cancel option is off. The using
                // block disposes the form after ShowDialog returns, and the result is returned
                // from inside it.
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERRORCENTERPARENT, informacja, string.Empty, false, Wyjątki.Statyczne.Tlumaczenie_GetSlownikFrazy(0)))
                {
                    // ShowDialog blocks until the dialog closes, so the method returns only after
                    // the user has answered.
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERROR, informacja, string.Empty, false, Wyjątki.Statyczne.Tlumaczenie_GetSlownikFrazy(0)))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, string tekstOk, bool centerParent)
        {
            // A call with two strings and a bool binds to this overload, so the second string
            // becomes the button text, not details. Use the four-argument overload to pass
            // details.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERRORCENTERPARENT, informacja, string.Empty, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERROR, informacja, string.Empty, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="szczegoly">Opcjonalne szczegółowe informacje dodatkowe - jeśli tekst jest pusty lub null, to nie zostaną wyświetlone.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, string szczegoly, string tekstOk, bool centerParent)
        {
            // The szczegoly text is passed on as given. According to the parameter note, a null or
            // empty value means no details are shown, so callers do not need to filter it.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERRORCENTERPARENT, informacja, szczegoly, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERROR, informacja, szczegoly, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="opcjaAnuluj">Czy wyświetlić niebieski Button "Anuluj" ?</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", DialogResult.Cancel jeśli kliknąłeś Anuluj, jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, bool opcjaAnuluj, string tekstOk, bool centerParent)
        {
            // Only this overload and the five-argument one pass opcjaAnuluj through, so these are
            // the only paths on which the dialog can return DialogResult.Cancel from the cancel
            // button. Details are always empty here.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERRORCENTERPARENT, informacja, string.Empty, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERROR, informacja, string.Empty, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="opcjaAnuluj">Czy wyświetlić niebieski Button "Anuluj" ?</param>
        /// <param name="szczegoly">Opcjonalne szczegółowe informacje dodatkowe - jeśli tekst jest pusty lub null, to nie zostaną wyświetlone.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", DialogResult.Cancel jeśli kliknąłeś Anuluj, jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, string szczegoly, bool opcjaAnuluj, string tekstOk, bool centerParent)
        {
            
            // This is the most general overload. Every argument is forwarded, and the other
            // overloads fill in string.Empty, false or the looked-up button text where they take
            // fewer parameters.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERRORCENTERPARENT, informacja, szczegoly, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.ERROR, informacja, szczegoly, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }
    }

    /// <summary>
    /// Klasa wspomagajca informację.
    /// </summary>
    public abstract class MyKomunikatWebBrowser
    {
        /// <summary>
        /// Komunikat błędu.
        /// </summary>
        public static DialogResult Pokaz(string naglowek, string szczegoly, int kodBledu, string tekstOk)
        {
            // A form opened with ShowDialog is not disposed on close, so the using block releases
            // it. The result is read before disposal because the return value is taken while the
            // dialog is still alive. The header, details, error code and button text are passed
            // through unchanged.
            using (MyInfoDialog.Okna.InfoDialogWebBrowser d = new MyInfoDialog.Okna.InfoDialogWebBrowser(naglowek, szczegoly, kodBledu, tekstOk))
            {
                return d.ShowDialog();
            }
        }

        /// <summary>
        /// Komunikat błędu.
        /// </summary>
        public static DialogResult Pokaz(string naglowek, string szczegoly, int kodBledu, string tekstOk, Form form)
        {
            // Unlike the plain overload, this one ties the dialog to the given form. Keep the
            // using block, because a form shown with ShowDialog is hidden rather than disposed
            // when it closes.
            using (MyInfoDialog.Okna.InfoDialogWebBrowser d = new MyInfoDialog.Okna.InfoDialogWebBrowser(naglowek, szczegoly, kodBledu, tekstOk))
            {
                // The owner has to be assigned before ShowDialog, because it only takes effect
                // when the modal window is opened. The parameterless ShowDialog used here then
                // treats this form as the parent. A null form leaves the dialog without an
                // explicit owner, the same as the overload above.
                d.Owner = form;
                return d.ShowDialog();
            }
        }
    }

    /// <summary>
    /// This class mirrors the error helper line for line but passes the INFORMACJA kinds instead of
    /// the ERROR kinds. An overload added to one class needs its twin here to keep the two sets of
    /// calls matching.
    /// </summary>
    public class MyInformacja
    {
        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst "OK" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, bool centerParent)
        {
            if (centerParent)
            {
                // As in the error helper, the button text here is looked up with index 0, details
                // are empty and cancel is off. Only the dialog kind differs.
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJACENTERPARENT, informacja, string.Empty, false, Wyjątki.Statyczne.Tlumaczenie_GetSlownikFrazy(0)))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJA, informacja, string.Empty, false, Wyjątki.Statyczne.Tlumaczenie_GetSlownikFrazy(0)))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, string tekstOk, bool centerParent)
        {
            // A call with two strings and a bool binds to this overload, so the second string is
            // the button text. Details need the four-argument overload.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJACENTERPARENT, informacja, string.Empty, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJA, informacja, string.Empty, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// Jeśli przekażesz w "informacja" informacje gdzie znajduje się "Exception ex", wtedy zostanie on wyświetlony w dodatkowym oknie jako "Szczegóły".
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="szczegoly">Opcjonalne szczegółowe informacje dodatkowe - jeśli tekst jest pusty lub null, to nie zostaną wyświetlone.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        /// <returns>DialogResult.Yes, jeśli klikniesz "Tak", DialogResult.No, jeśli klikniesz "Nie", jeśli nie ma takiej możliwości (o co trudno) zwraca DialogResult.OK.</returns>
        public static DialogResult Pokaz(string informacja, string szczegoly, string tekstOk, bool centerParent)
        {
            // The szczegoly text is passed on as given, and a null or empty value hides the
            // details section.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJACENTERPARENT, informacja, szczegoly, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJA, informacja, szczegoly, false, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// Wyświetla tekst w parametrze "tekstOk" na przycisku.
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="opcjaAnuluj">Czy wyświetlić niebieski Button "Anuluj" ?</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        public static DialogResult Pokaz(string informacja, bool opcjaAnuluj, string tekstOk, bool centerParent)
        {
            // Only this overload and the five-argument one can enable the cancel button, so only
            // they can return DialogResult.Cancel from it. Details are always empty here.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJACENTERPARENT, informacja, string.Empty, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJA, informacja, string.Empty, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Dialog do pokazania informacji.
        /// </summary>
        /// <param name="informacja">Informacja podstawowa.</param>
        /// <param name="opcjaAnuluj">Czy wyświetlić niebieski Button "Anuluj" ?</param>
        /// <param name="szczegoly">Opcjonalne szczegółowe informacje dodatkowe - jeśli tekst jest pusty lub null, to nie zostaną wyświetlone.</param>
        /// <param name="tekstOk">Tekst w przycisku OK.</param>
        /// <param name="centerParent">Czy mam wyśweitlić okno w centrum ekranu, czy w centrum rodzica który mnie wywołał?</param>
        public static DialogResult Pokaz(string informacja, string szczegoly, bool opcjaAnuluj, string tekstOk, bool centerParent)
        {
            // This is the most general overload. Every argument is forwarded unchanged, and the
            // shorter overloads fill in empty details, no cancel button or the looked-up button
            // text.
            if (centerParent)
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJACENTERPARENT, informacja, szczegoly, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
            else
            {
                using (MyInfoDialog.Okna.InfoDialog d = new MyInfoDialog.Okna.InfoDialog(MyInfoDialog.Enums.DialogKind.INFORMACJA, informacja, szczegoly, opcjaAnuluj, tekstOk))
                {
                    return d.ShowDialog();
                }
            }
        }
    }
}
