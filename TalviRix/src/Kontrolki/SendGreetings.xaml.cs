/*
 * A user control for choosing and sending a greeting card by e-mail, which also shows today's name
 * days. The constructor fills the name-day text, loads the card list through the WishesCards
 * setter and sets placeholder text on the three input boxes. Choosing a card sets _idCard and
 * _imgCard: either a radio button selects it directly, or an image opens a zoom view whose
 * previous and next buttons move WishPostkardIdChosen until btnLeftClick confirms it. The send
 * handler checks both addresses and that a card was chosen, then builds a WishCard from those
 * values and sends it.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using App.WishCards;
using TalviRix.Klasy;
using MyInfoDialog;
using NHibernate;
using WishesCard = TalviRix.Klasy.WishesCard;

namespace TalviRix.Kontrolki
{
    /// <summary>
    /// Logika interakcji dla klasy SendGreetings.xaml
    /// </summary>
    public partial class SendGreetings : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        public DateTime Date { get; set; }
        public string Imieniny { get; set; }
        /// <summary>
        /// The list the view binds to. Changes to the collection itself and to any card's
        /// properties are forwarded as a change of this property, so the view re-reads it.
        /// </summary>
        public Response<ObservableCollection<WishesCard>> WishesCards
        {
            get { return _wishesCards; }
            set
            {
                // Handlers on the previous collection and its cards are removed first, so the old
                // list no longer raises notifications for this control.
                if(_wishesCards.Content!=null)
                {
                    foreach (var item in _wishesCards.Content)
                    {
                        if (item != null)
                            DetachCard(item);
                    }

                    _wishesCards.Content.CollectionChanged -= card_PropertyChanged;
                }

                _wishesCards = value;

                if (_wishesCards.Content != null)
                {
                    foreach (var item in _wishesCards.Content)
                    {
                        if (item!=null)
                            AttachCard(item);
                    }

                    // Removing the handler before adding it keeps it attached only once, even if
                    // the same collection is assigned again.
                    _wishesCards.Content.CollectionChanged -= card_PropertyChanged;
                    _wishesCards.Content.CollectionChanged += card_PropertyChanged;
                }

                NotifyPropertyChanged("WishesCards");
            }
        }

        /// <summary>
        /// Id of the card shown in the zoom view. It is separate from _idCard until btnLeftClick
        /// copies it across.
        /// </summary>
        private int WishPostkardIdChosen { get; set; }

        /// <summary>
        /// True once any card has been chosen. The send handler refuses to send while it is false.
        /// </summary>
        private bool _imgCard;
        private Response<ObservableCollection<WishesCard>> _wishesCards;
        /// <summary>
        /// Id of the chosen card, passed to the WishCard that is sent.
        /// </summary>
        private int _idCard;


        public SendGreetings()
        {
            // The name days are loaded before InitializeComponent, so Imieniny already holds its
            // value when the view first reads it.
            Date = DateTime.Now;
            UpdateImieniny();
            InitializeComponent();
            WishesCards = new WishesCards().GetWishesCards();
            CardTo.Text = "adres e-mail";
            CardTo.GotFocus += ZapytanystringTb_GotFocus;
            CardTo.LostFocus += StringrVb_LostFocus;
            CardFrom.Text = "adres e-mail";
            CardFrom.GotFocus += tbNadawca_GotFocus;
            CardFrom.LostFocus += tbNadawca_LostFocus;
            CardContent.Text = "Treść życzeń";
            CardContent.GotFocus += TxtCardContent_GotFocus;
            CardContent.LostFocus += TxtCardContent_LostFocus;
        }

        private bool ValidateEmail(string email)
        {
            Regex validateEmailRegex =
                new Regex("^\\s*[a-zA-Z0-9._-]+@[a-zA-Z0-9.-]+\\.[a-zA-Z]{2,4}\\s*$");
            if (validateEmailRegex.IsMatch(email))
                return true;
            else return false;
        }

        #region Powiadomienia

        /// <summary>
        /// Handles changes to the collection, such as adding or removing a card. The overload below
        /// handles property changes of a single card.
        /// </summary>
        private void card_PropertyChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyPropertyChanged("WishesCards");
        }

        private void AttachCard(WishesCard card)
        {
            // Detaching before attaching means a card passed in twice still has only one handler.
            DetachCard(card);
            card.PropertyChanged += card_PropertyChanged;
        }

        private void card_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("WishesCards");
        }

        private void DetachCard(WishesCard card)
        {
            card.PropertyChanged -= card_PropertyChanged;
        }

        public void NotifyPropertyChanged(string propName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propName));
        }

        #endregion
        #region Obsługa podpowiedzi w polach tekstowych

        private void ZapytanystringTb_GotFocus(object sender, RoutedEventArgs e)
        {
            // Clears the validation message that the send handler writes, along with the
            // placeholder.
            if (CardToValue.Text == "wpisz adres e-mail")
            {
                CardToValue.Text = "";
            }
            if (CardTo.Text == "adres e-mail")
            {
                CardTo.Text = "";
            }
        }
        /// <summary>
        /// Puts the placeholder back only if the box is left empty or whitespace.
        /// </summary>
        private void StringrVb_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CardTo.Text))
            {
                CardTo.Text = "adres e-mail";
            }
        }
        private void tbNadawca_GotFocus(object sender, RoutedEventArgs e)
        {
            if (CardFrom.Text == "adres e-mail")
            {
                CardFrom.Text = "";
            }
            if (CardFromValue.Text == "wpisz swój adres e-mail")
            {
                CardFromValue.Text = "";
            }
        }
        private void tbNadawca_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CardFrom.Text))
            {
                CardFrom.Text = "adres e-mail";
            }
        }

        private void TxtCardContent_GotFocus(object sender, RoutedEventArgs e)
        {
            if (CardContent.Text == "Treść życzeń")
            {
                CardContent.Text = "";
            }
        }
        private void TxtCardContent_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(CardContent.Text))
            {
                CardContent.Text = "Treść życzeń";
            }
        }

        #endregion

        #region Inne zdarzenia

        private void btnBackClick(object sender, RoutedEventArgs e)
        {
            CardGreetingsForm.Visibility = Visibility.Visible;
            ChooseCardGreetings.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The clicked Image must carry the card id as an int in its Tag. Its picture is copied
        /// into the zoom view, which replaces the form.
        /// </summary>
        private void ChangeImgGreetings(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            CardGreetingsForm.Visibility = Visibility.Collapsed;
            ChooseCardGreetings.Visibility = Visibility.Visible;
            var img = sender as Image;
            WishesCardZoom.Source = img.Source;
            WishPostkardIdChosen = (int)img.Tag;
        }


        /// <summary>
        /// Sprawdza wpisane dane i wysyła wybraną kartkę
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">RoutedEventArgs</param>
        private void YourGreetingsBtn_Click(object sender, RoutedEventArgs e)
        {
            // All three checks run before returning, so every missing or wrong field shows its own
            // message at once.
            bool correct = true;

            // The placeholder text counts as empty, because it is still in the box when the user
            // typed nothing.
            if (string.IsNullOrWhiteSpace(CardTo.Text) || CardTo.Text == "adres e-mail")
            {
                CardToValue.Text = "wpisz adres e-mail";
                correct = false;
            }
            else if (!ValidateEmail(CardTo.Text))
            {
                CardToValue.Text = "Wpisz poprawny adres e-mail";
                correct = false;
            }

            if (string.IsNullOrWhiteSpace(CardFrom.Text) || CardFrom.Text == "adres e-mail")
            {
                CardFromValue.Text = "wpisz swój adres e-mail";
                correct = false;
            }
            else if (!ValidateEmail(CardFrom.Text))
            {
                CardFromValue.Text = "Wpisz poprawny adres e-mail";
                correct = false;
            }

            if (!_imgCard)
            {
                ChooseOneOption.Text = "Zaznacz kartkę, która Ci się podoba";
                correct = false;
            }

            if (!correct)
                return;

            // SendCopy.IsChecked is a nullable bool, and .Value assumes it is set.
            WishCard wishCardToSend = new WishCard(_idCard, CardTo.Text, CardFrom.Text, CardContent.Text, SendCopy.IsChecked.Value);

            string result;
            try
            {
                result = wishCardToSend.Send();
            }
            catch (Exception ex)
            {
                // A card that could not be sent is reported like a refused one.
                result = ex.Message;
            }
            // Send reports success only with the exact string "OK". Any other string, or an
            // exception message, is shown as an error and the form keeps its contents.
            if (result != "OK")
            {
                MyError.Pokaz(result, true);
                return;
            }

            MyInformacja.Pokaz("Kartka została wysłana", true);

            // After a successful send the boxes are set to empty strings, not placeholders. The
            // placeholders come back only when a box loses focus while still empty.
            CardFrom.Text = string.Empty;
            CardTo.Text = string.Empty;
            CardContent.Text = string.Empty;

            foreach (var getCard in WishesCards.Content)
            {
                getCard.IsChecked = false;
            }
        }

        private void vyborKarticki_Checked(object sender, RoutedEventArgs e)
        {
            // The radio button's Tag holds the card id as an int. Every card is then updated so
            // that only the card with this id stays checked.
            int id = (int)((RadioButton)sender).Tag;
            if (id != _idCard)
                _idCard = id;
            foreach (var wCard in WishesCards.Content)
            {
                if (wCard.Id != _idCard)
                    wCard.IsChecked = false;
                else
                    wCard.IsChecked = true;
            }
            // The "choose a card" message is cleared only the first time a card is chosen.
            if (_imgCard)
                return;
            _imgCard = true;
            if (ChooseOneOption.Text == "Zaznacz kartkę, która Ci się podoba")
            {
                ChooseOneOption.Text = "";
            }
        }

        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            UpdateImieniny();
            // Makes the control its own binding source, so the view binds to Date, Imieniny and
            // WishesCards.
            this.DataContext = this;
        }

        /// <summary>
        /// Reads today's name days. If the local database has no entry for today, names are fetched
        /// from the service, stored through AktualizujImieniny, and the method returns with
        /// Imieniny still unset. Otherwise the service is asked again and the names are joined into
        /// Imieniny, but only if Imieniny is still null.
        /// </summary>
        private void UpdateImieniny()
        {
            ISession session = null;
            try
            {
                session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession();
                var dzisiaj = DateTime.Now;
                if (!AsystentBazaDanych.Entities.Imieniny.Imieniny.SaImieniny(dzisiaj.Month, DateTime.Now.Day, false, session))
                {
                    using (var holiday = new NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient())
                    {
                        var imiona = holiday.PobierzImieniny(DateTime.Now);

                        if (imiona != null)
                            AktualizujImieniny(imiona, DateTime.Now);
                    }
                    return;
                }

                using (var holiday = new NordazoAsystentSerwisReference.NordazoAsystentPortTypeClient())
                {
                    var imiona = holiday.PobierzImieniny(DateTime.Now);

                    if (Imieniny == null && imiona != null)
                    {
                        var stringBuilderImieniny = new StringBuilder();

                        // Names are joined with ", " and no separator goes after the last one. For
                        // example Anna and Jan give "Anna, Jan".
                        for (int i = 0; i < imiona.Length; i++)
                        {
                            var znaneImionaImieniny = imiona[i].Imie;

                            stringBuilderImieniny.Append(znaneImionaImieniny);
                            if (i >= imiona.Length - 1)
                            {
                                continue;
                            }
                            stringBuilderImieniny.Append(", ");
                        }

                        Imieniny = stringBuilderImieniny.ToString();
                    }
                }
            }
            catch (TimeoutException)
            {
            }
            catch (CommunicationException)
            {
            }
            finally
            {
                // The session is disposed on every path, including the early return. A timeout or
                // communication error of the service call leaves the names unset.
                session?.Dispose();
            }
        }

        /// <summary>
        /// Aktualizuje bazę, tak aby imiona i odpowiadające im dni imienin zgadzały się z tym co pobraliśmy z serwera
        /// </summary>
        /// <param name="dane">przechowuje informację o dniach imienowych poszczególnych kalendarzu.</param>
        /// <param name="data">dat</param>
        private void AktualizujImieniny(NordazoAsystentSerwisReference.Imiona[] dane, DateTime data)
        {
            // Writes the fetched names for the given day into the database in one transaction.
            // Each name is loaded or created and marked as not added by the user, and its entry
            // for that day is then marked the same way or created. Any exception skips the commit,
            // so nothing from this call is saved.
            try
            {
                if (dane != null && dane.Any())
                {
                    using (ISession session = AsystentBazaDanych.NHibernateSessionManager.Instance.GetSession())
                    using (ITransaction transaction = session.BeginTransaction())
                    {
                        var daneImiona = dane.Select(x => x.Imie);

                        foreach (string x in daneImiona)
                        {
                            AsystentBazaDanych.Entities.Imieniny.Imiona real = AsystentBazaDanych.Entities.Imieniny.Imiona.Pobierz(x, session);
                            if (real != null)
                                real.DodanePrzezUzytkownika = false;
                            else
                                real = new AsystentBazaDanych.Entities.Imieniny.Imiona() { Imie = x };
                            session.SaveOrUpdate(real);

                            // A day matches only when both day and month are equal, so the same
                            // day number in another month does not count.
                            if (real.Imieniny != null && real.Imieniny.Any(y => y.Dzien == data.Day && y.Miesiac == data.Month))
                            {
                                var aktualneImieniny = real.Imieniny.Where(y => y.Dzien == data.Day && y.Miesiac == data.Month);
                                foreach (AsystentBazaDanych.Entities.Imieniny.Imieniny a in aktualneImieniny)
                                {
                                    a.DodanePrzezUzytkownika = false;
                                    session.SaveOrUpdate(a);
                                }
                            }
                            else
                            {
                                var nowe = new AsystentBazaDanych.Entities.Imieniny.Imieniny(data.Month, data.Day, false);
                                session.Refresh(real);
                                real.Imieniny.Add(nowe);
                                session.SaveOrUpdate(nowe);
                            }
                        }

                        transaction.Commit();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The loop leaves count at the index of the chosen card, or at Count if no card matches.
        /// Index 0 wraps to Count, so that count-1 selects the last card. For example, with 3 cards
        /// the chosen index 0 moves to 2, and index 2 moves to 1.
        /// </summary>
        private void btnPreviousClick(object sender, RoutedEventArgs e)
        {
            int count = 0;
            foreach (var wCard in WishesCards.Content)
            {
                if (wCard.Id == WishPostkardIdChosen)
                    break;
                count++;
            }
            if (count == 0)
                count = WishesCards.Content.Count;
            WishesCardZoom.Source = new BitmapImage(WishesCards.Content[count-1].FullImage);
            WishPostkardIdChosen = WishesCards.Content[count-1].Id;

        }

        private void btnNextClick(object sender, RoutedEventArgs e)
        {
            int count = 0;
            foreach (var wCard in WishesCards.Content)
            {
                if (wCard.Id == WishPostkardIdChosen)
                    break;
                count++;
            }
            // The last index wraps to -1, so count+1 goes back to the first card. For example,
            // with 3 cards index 2 moves to 0 and index 0 moves to 1.
            if (count == WishesCards.Content.Count - 1)
                count = -1;
            WishesCardZoom.Source = new BitmapImage(WishesCards.Content[count + 1].FullImage);
            WishPostkardIdChosen = WishesCards.Content[count + 1].Id;
        }

        /// <summary>
        /// Confirms the card shown in the zoom view. It becomes the only checked card and the one
        /// that will be sent, and the view switches back to the form.
        /// </summary>
        private void btnLeftClick(object sender, RoutedEventArgs e)
        {
            foreach (var wCard in WishesCards.Content)
            {
                if (wCard.Id != WishPostkardIdChosen)
                    wCard.IsChecked = false;
                else
                {
                    wCard.IsChecked = true;
                    _idCard = wCard.Id;
                    _imgCard = true;
                }
            }
            CardGreetingsForm.Visibility = Visibility.Visible;
            ChooseCardGreetings.Visibility = Visibility.Collapsed;
        }
        #endregion
    }
	}
