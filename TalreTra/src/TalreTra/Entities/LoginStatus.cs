using TalreTra.LogowanieWebService;
using StatusOperacji;
using System.Collections.Generic;

namespace TalreTra.Entities
{
    /// <summary>
    /// Result of a sign-in attempt, filled in step by step; Accounts and AccountCompletion stay
    /// null until set.
    /// </summary>
    public class LoginStatus
    {
        #region Konstruktor klasy
        /// <summary>
        /// ErrorsList starts empty so callers can add messages without a null check.
        /// </summary>
        public LoginStatus()
        {
            // Inicjalizacja listy wszystkich komunikatów o błędach.
            ErrorsList = new List<string>();
        }
        #endregion

        #region Właściowści
        /// <summary>
        /// Aktualny status logowania.
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// Flaga pozwalająca okreslić, czy w logowaniu zostanie użyte okno wyboru konta.
        /// </summary>
        public bool MultipleAccounts { get; set; }

        /// <summary>
        /// Lista kont użytkownika zwrócona w operacji Login().
        /// </summary>
        public List<account> Accounts { get; set; }

        /// <summary>
        /// Flaga sygnalizująca, czy konta użytkownika muszą byc uzupełnione o drugie dane identyfikacyjne.
        /// </summary>
        public bool AccountNeddsToBeUpdated { get; set; }

        /// <summary>
        /// Lista komunikatow o wszystkich błędach, które wystąpiły podczas operacji.
        /// </summary>
        public List<string> ErrorsList { get; set; }

        /// <summary>
        /// Obiekt reprezentujący dane uzupełnienia konta użytkownika o drugi numer identyfikacyjny.
        /// </summary>
        public account_completion AccountCompletion { get; set; }
        #endregion
    }
}
