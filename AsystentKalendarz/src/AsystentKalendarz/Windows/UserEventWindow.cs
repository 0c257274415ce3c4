/*
 * Edits one calendar Event in a dialog whose data context is that event. Each control's change
 * handler stores the control's binding expression in _listOfBindingExpressions and sets
 * ThereAreChanges. The OK handler validates the description, pushes every stored expression into
 * its source with UpdateSource, picks ADD or EDTIT from the event's Id and sets DialogResult.
 * Cancel, the close image and Escape close the window without pushing anything. The hour and
 * minute combo boxes and the date-time picker keep each other in step, and the window is a
 * configuration observer from Loaded until Unloaded.
 */
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Validation;
using AsystentKalendarz.Windows;
using AsystentKonfiguracjaProgramu.Entities;
using AsystentKonfiguracjaProgramu.Helpers;
using AsystentKonfiguracjaProgramu.Interfaces;
using ClassExtensionProject;
using MyInfoDialog;
using StatusOperacji;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using WpfSkalowanie;
using Common = AsystentBazaDanych.Texts.Common;
using AsystentKalendarz.Enums;
using Xceed.Wpf.Toolkit;

namespace AsystentKalendarz.Windows
{
    /// <summary>
    /// Logika interakcji dla klasy UserEventWindow.xaml
    /// </summary>
    public partial class UserEventWindow : Window, IConfigurationObserver, INotifyPropertyChanged
    {
        #region Private Fields
        /// <summary>
        /// Obiekt, do którego należy okno
        /// </summary>
        private IConfigurationSupplier _configurationSupplier;

        /// <summary>
        /// Konfiguracja programu
        /// </summary>
        private Konfiguracja _konfiguracjaProgramu;


        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Rodzaj operacji edycji (dodawanie, edycja, usuwanie)
        /// </summary>
        private EditOperations _editOperation;

        /// <summary>
        /// Czy występują zmiany w stosunku do stanu wejściowego
        /// </summary>
        private bool _thereAreChanges = false;

        /// <summary>
        /// Wydarzenie
        /// </summary>
        private Event _event;

        /// <summary>
        /// Lista zawierająca informacje, czy w polach wystąpiła modyfikacja. Jeżeli wszystsie są false, to nie wprowadzaliśmy zmian w formatce
        /// </summary>
        private List<BindingExpression> _listOfBindingExpressions;

        #endregion
        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="dayEvent"></param>
        public UserEventWindow(Event dayEvent)
        {
            InitializeComponent();
            // The event passed in becomes the data context and is also kept in Event. Bindings
            // that resolve against the data context therefore write into the caller's own object
            // when the OK handler calls UpdateSource.
            this.DataContext = dayEvent;

            Event = dayEvent;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Konfiguracja programu
        /// </summary>
        public Konfiguracja KonfiguracjaProgramu
        {
            get { return _konfiguracjaProgramu; }
            // The setter is private and LoadConfiguration is its only caller here. It raises
            // PropertyChanged with this property's name, so bindings to the configuration refresh.
            private set { _konfiguracjaProgramu = value; OnPropertyChanged(this, ClassExtensionProject.MembersOf<UserEventWindow>.GetName(x => x.KonfiguracjaProgramu)); }
        }
        /// <summary>
        /// Rodzaje powtarzania dzień
        /// </summary>
        public static IEnumerable<EventRepeatKind> RepeatKindsCollection => (EventRepeatKind[])Enum.GetValues(typeof(EventRepeatKind));

        /// <summary>
        /// Godziny
        /// </summary>
        public static IEnumerable<int> HourCollection => Enumerable.Range(0, 24).Select(x => x);
        /// <summary>
        /// Minuty
        /// </summary>
        public static IEnumerable<int> MinuteCollection => Enumerable.Range(0, 60).Select(x => x);

        /// <summary>
        /// Rodzaj edycji
        /// </summary>
        public EditOperations EditOperation { get => _editOperation; private set => _editOperation = value; }

        /// <summary>
        /// Czy występują zmiany w stosunku do stanu wejściowego
        /// </summary>
        public bool ThereAreChanges
        {
            get => _thereAreChanges;
            private set
            {
                // PropertyChanged is raised on every assignment, including when the value does not
                // change.
                _thereAreChanges = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(ClassExtensionProject.MembersOf<UserEventWindow>.GetName(x => x.ThereAreChanges)));
            }
        }

        /// <summary>
        /// Wydarzenie
        /// </summary>
        public Event Event { get => _event; private set => _event = value; }
        #endregion

        #region Private methods
        /// <summary>
        /// Powiadomienie o zmianie właściwości
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyName"></param>
        private void OnPropertyChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
            }
        }

        #region Event handlers
        /// <summary>
        /// Handler zdarzenia, gdy wciśnięto przycisk 'Anuluj'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {
            // Clearing the stored expressions means none of the edits reach the event. The window
            // closes without setting DialogResult, so a ShowDialog caller gets false.
            ThereAreChanges = false;

            if (_listOfBindingExpressions != null && _listOfBindingExpressions.Any())
            {
                _listOfBindingExpressions.Clear();
            }

            this.Close();
        }
        /// <summary>
        /// Handler zdarzenia, gdy wciśnięto przycisk 'OK'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Validation runs before anything is written. On failure the error is shown, the
            // stored expressions are kept and the window stays open, so the user can correct the
            // input and press OK again.
            StatusOperacji.Status status = ValidateUserIput();
            if (status.Success)
            {
                if (_listOfBindingExpressions != null)
                {
                    // Each stored expression writes its control's current value into the source
                    // once, because the change handlers add an expression only if it is not
                    // already there. The list is then cleared so the same values are not pushed
                    // again.
                    foreach (BindingExpression fieldToUpdate in _listOfBindingExpressions)
                    {
                        fieldToUpdate.UpdateSource();
                    }
                    _listOfBindingExpressions.Clear();
                }


                // An Id greater than zero marks an existing event and gives EDTIT. An Id of zero
                // or less gives ADD, so for example a new event with Id 0 is reported as an
                // addition.
                if (Event.Id > 0)
                {
                    EditOperation = EditOperations.EDTIT;
                }
                else
                {
                    EditOperation = EditOperations.ADD;
                }
            }
            else
            {
                MyError.Pokaz(status.Message, true);
                return;
            }


            // Setting DialogResult to true closes a window shown with ShowDialog and makes that
            // call return true.
            DialogResult = true;
        }


        /// <summary>
        /// Handler - zmiana <see cref="ComboBox"/>a do wyboru minut
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myMinutePicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (sender is ComboBox convertedObject)
            {
                // This is null when the combo box has no binding on SelectedItem, and then nothing
                // is recorded and ThereAreChanges stays as it was.
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(convertedObject, ComboBox.SelectedItemProperty);
                if (bindingExpression != null)
                {
                    // The list is created here if neither another handler nor Loaded has created
                    // it yet.
                    if (_listOfBindingExpressions == null)
                    {
                        _listOfBindingExpressions = new List<BindingExpression>();
                    }

                    if (!_listOfBindingExpressions.Contains(bindingExpression))
                    {
                        _listOfBindingExpressions.Add(bindingExpression);
                    }

                    // This is also set when code changes the selection, for example when
                    // datePicker_ValueChanged sets the pickers.
                    ThereAreChanges = true;
                }
            }

            // The picker's date part is joined with the selected hour and minute, and seconds are
            // dropped. A missing selection counts as 0. For example, with 14:37:20 shown and hour
            // 9 chosen, the result is 09:37:00 on the same day. If the picker holds no date,
            // changing a combo box does not create one.
            if (datePicker.Value.HasValue)
            {
                datePicker.Value = new DateTime(datePicker.Value.Value.Year, datePicker.Value.Value.Month, datePicker.Value.Value.Day) + new TimeSpan(myHourPicker.SelectedItem != null ? (int)myHourPicker.SelectedItem : 0,
                        myMinutePicker.SelectedItem != null ? (int)myMinutePicker.SelectedItem : 0,
                        0
                        );
            }
        }


        /// <summary>
        /// Handler - zmiana <see cref="ComboBox"/>a do wyboru godziny
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void myHourPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Works like the minute handler. Both handlers rebuild the time from both combo boxes,
            // so it makes no difference which one changed.
            if (sender is ComboBox convertedObject)
            {
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(convertedObject, ComboBox.SelectedItemProperty);
                if (bindingExpression != null)
                {
                    if (_listOfBindingExpressions == null)
                    {
                        _listOfBindingExpressions = new List<BindingExpression>();
                    }

                    if (!_listOfBindingExpressions.Contains(bindingExpression))
                    {
                        _listOfBindingExpressions.Add(bindingExpression);
                    }

                    ThereAreChanges = true;
                }
            }

            if (datePicker.Value.HasValue)
            {
                // Writing the value raises datePicker_ValueChanged, which sets both combo boxes
                // back to the hour and minute just written.
                datePicker.Value = new DateTime(datePicker.Value.Value.Year, datePicker.Value.Value.Month, datePicker.Value.Value.Day) + new TimeSpan(myHourPicker.SelectedItem != null ? (int)myHourPicker.SelectedItem : 0,
                        myMinutePicker.SelectedItem != null ? (int)myMinutePicker.SelectedItem : 0,
                        0
                        );
            }
        }

        /// <summary>
        /// Handler - zmiana <see cref="ComboBox"/>a do wyboru rodzaju powtarzania
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void repeatKind_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The repeat kind is only recorded for the OK handler and does not affect the date.
            if (sender is ComboBox convertedObject)
            {
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(convertedObject, ComboBox.SelectedItemProperty);
                if (bindingExpression != null)
                {
                    if (_listOfBindingExpressions == null)
                    {
                        _listOfBindingExpressions = new List<BindingExpression>();
                    }

                    if (!_listOfBindingExpressions.Contains(bindingExpression))
                    {
                        _listOfBindingExpressions.Add(bindingExpression);
                    }

                    ThereAreChanges = true;
                }
            }
        }

        /// <summary>
        /// Handler - zmiana <see cref="DateTimePicker"/>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void datePicker_ValueChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (sender is DateTimePicker convertedObject)
            {
                // The binding looked up here is the one on the Xceed DateTimePicker's Value, not
                // on a combo box's SelectedItem.
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(convertedObject, DateTimePicker.ValueProperty);
                if (bindingExpression != null)
                {
                    if (_listOfBindingExpressions == null)
                    {
                        _listOfBindingExpressions = new List<BindingExpression>();
                    }

                    if (!_listOfBindingExpressions.Contains(bindingExpression))
                    {
                        _listOfBindingExpressions.Add(bindingExpression);
                    }

                    ThereAreChanges = true;
                }
            }

            // These two lines set the pickers, which raises their SelectionChanged handlers, and
            // those handlers write datePicker.Value again. Both pickers are set from the value
            // captured first, so the last value written equals it, and a dependency property set
            // to an equal value raises no ValueChanged, so the cycle stops. With no date set, both
            // pickers show 0.
            DateTime? newValue = datePicker.Value;
            myHourPicker.SelectedItem = newValue.HasValue ? newValue.Value.Hour : 0;
            myMinutePicker.SelectedItem = newValue.HasValue ? newValue.Value.Minute : 0;

        }

        /// <summary>
        /// Opis wydarzenia
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventDescription_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox convertedObject)
            {
                // Each typed change records the Text binding once and marks the window as changed.
                BindingExpression bindingExpression = BindingOperations.GetBindingExpression(convertedObject, TextBox.TextProperty);
                if (bindingExpression != null)
                {
                    if (_listOfBindingExpressions == null)
                    {
                        _listOfBindingExpressions = new List<BindingExpression>();
                    }

                    if (!_listOfBindingExpressions.Contains(bindingExpression))
                    {
                        _listOfBindingExpressions.Add(bindingExpression);
                    }

                    ThereAreChanges = true;
                }
            }
        }

        /// <summary>
        /// Handler zdarzenia 'Opis wydarzenia - zaktualizowano źródło'
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void eventDescription_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // WPF raises SourceUpdated only for bindings with NotifyOnSourceUpdated set. Here it
            // marks changes again after the description is written into its source.
            ThereAreChanges = true;
        }

        /// <summary>
        /// Okno wydarzenia - Wczytano
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserEventWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The window subscribes to the shared ConfigurationManager instance as an observer,
            // and the Unloaded handler removes the subscription.
            _configurationSupplier = ConfigurationManager.Instance;
            if (_configurationSupplier != null)
            {
                _configurationSupplier.Subscribe(this);
            }

            // A new list replaces any expressions recorded while the controls were first filled,
            // and the flag is reset, so the window starts out unchanged.
            _listOfBindingExpressions = new List<BindingExpression>();

            ThereAreChanges = false;

            // KonfiguracjaProgramu is set only through LoadConfiguration, so this reads whatever
            // configuration has been delivered by this point. Skalowanie.OdwrocDpi is applied to
            // mainBorder only when DostosujDoInterfejsuWindows is false.
            if (!KonfiguracjaProgramu.KonfiguracjaOgolna.DostosujDoInterfejsuWindows)
            {
                Skalowanie.OdwrocDpi(mainBorder);
            }
        }

        /// <summary>
        /// Okno wydarzenia - Wyłączono
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserEventWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            // The window unsubscribes only when Loaded obtained a supplier.
            if(_configurationSupplier != null)
            {
                _configurationSupplier.Unsubscribe(this);
            }
        }

        /// <summary>
        /// Obrazek zamknięcia - Przycisk Myszy wciśnięty
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The window closes without pushing edits, because only the OK handler calls
            // UpdateSource. Unlike Cancel, it leaves the list and the flag untouched.
            this.Close();
        }

        private void UserEventWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape behaves like the close image, and all other keys are ignored.
            if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
        #endregion
        #region Validation
        private StatusOperacji.Status ValidateUserIput()
        {
            StatusOperacji.Status status = new StatusOperacji.Status(true);

            List<ValidationParameter> validationParameters = new List<ValidationParameter>();
            // Only the description is checked. The parameter pairs the path name of the
            // description's Text binding with the trimmed text, so surrounding spaces do not
            // count.
            validationParameters.AddRange(new ValidationParameter[] { new ValidationParameter(eventDescription.GetBindingExpression(TextBox.TextProperty).ParentBinding.Path.Path, eventDescription.Text.Trim()) });

            var validator = Validator.Validate<Event>(validationParameters);
            // A null or empty result from Validate<Event> leaves the status successful.
            if (validator != null)
            {
                if (validator.Any())
                {
                    status.Success = false;
                    
                    // The message is built by Validator.ErrorMessage from Common.FixGivenErrors
                    // and the errors that were returned, and the OK handler shows it.
                    status.Message = Validator.ErrorMessage(Common.FixGivenErrors, validator);
                }
            }

            return status;
        }
        #endregion
        #endregion

        #region Public methods
        ///<inheritdoc cref="IConfigurationObserver.LoadConfiguration(Konfiguracja)"/>
        public void LoadConfiguration(Konfiguracja config)
        {
            // The configuration supplier calls this method. Assigning through the property raises
            // PropertyChanged, so controls bound to the configuration update.
            KonfiguracjaProgramu = config;
        }
        #endregion
    }
}
