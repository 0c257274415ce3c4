/*
 * Reads the pause between API queries by having ApiClient deserialise the interval endpoint into
 * an IntervalClient instance and taking its Value. When the response carries no content, it falls
 * back to 900.
 */
using TalviRix.Klasy;

namespace RefreshInterval
{
   internal class IntervalClient : ApiClient
    {
        #region Pola
        string message;
        int value;
        #endregion

        #region Polaczenia

        public string GetLabel() { return message; }
        public void SetLabel(string label) { message = label; }
        public int Value { get => value; set => this.value = value; }

        #endregion

        #region Metody

        /// <summary>
        /// Sprawdza jaki jest czas oczekiwania na kolejne zapytany api.
        /// </summary>
        /// <returns></returns>
        public int GetInterval()
        {
            var response = base.GetData<IntervalClient>(Adresy.LinkIntervalApi.adres);
            // For example, null Content yields 900, while any received Value is returned as is,
            // even zero.
            if (response.Content != null)
                return response.Content.Value;
            else
                return 900;
        }
        #endregion
    }
}
