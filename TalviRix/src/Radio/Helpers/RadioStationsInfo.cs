/*
 * Holds an observable collection of stations: the parameterless constructor starts with an empty
 * one, and the other keeps the caller's collection object itself, so both share changes.
 */
using System.Collections.ObjectModel;
using TalviRix.Radio.Interfaces;

namespace TalviRix.Radio.Helpers
{
   public class RadioStationsInfo
   {
      public ObservableCollection<IRadioStation> RadioStations { get; set; }

      public RadioStationsInfo()
      {
         RadioStations = new ObservableCollection<IRadioStation>();
      }

      public RadioStationsInfo(ObservableCollection<IRadioStation> radioStations)
      {
         this.RadioStations = radioStations;
      }
   }
}
