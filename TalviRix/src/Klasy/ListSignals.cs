/*
 * Fetches the daily signals through GetData and prepares them for display. A date shows only where
 * it differs from the previous item's date, and each title is HTML-decoded. A failed response is
 * returned unchanged.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Runtime.CompilerServices;
using System.Windows;

namespace TalviRix.Klasy
{
    public class ListSignals : ApiClient
    {
        //lista komunikatów
        public List<Signals> SignalsList { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Response<List<Signals>> GetSignals()
        {
            Response<List<Signals>> Signals = GetData<List<Signals>>(Adresy.LinkDailySignals.adres);
            if (Signals.Status)
            {
                //wyświetlanie daty tylko pierwszego wiadomości
                for (int i = 1; i < Signals.Content.Count; i++)
                {
                    // The loop starts at 1, so the first item keeps its deserialized or default
                    // IsVisible, which is Visible. Dates A, A, B give Collapsed and then Visible.
                    if (Signals.Content[i].FormattedDate != Signals.Content[i - 1].FormattedDate)
                    {
                        Signals.Content[i].IsVisible = Visibility.Visible;
                    }
                    else
                    {
                        Signals.Content[i].IsVisible = Visibility.Collapsed;
                    }

                }
                //opcja usuwania wzorców
                foreach (Signals item in Signals.Content)
                {
                    item.DeletePatterns();
                }
            } 
          return Signals;
        }
    }
}
