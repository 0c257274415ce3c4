/*
 * Keeps one shared, lazily created list of radio stations for the whole process; the list is built
 * on the first read of Instance and filled once in the constructor. Two of the five stations are
 * given a server-list parser and a list address instead of a direct stream and are flagged
 * NeedRestart. The other three carry their stream address directly and are flagged StopByPause.
 */
using System.Collections.ObjectModel;
using TalviRix.Klasy;
using TalviRix.Radio.Entities;
using TalviRix.Radio.Interfaces;

namespace TalviRix.Radio.Helpers
{
   public class RadioManager
   {
      /// <summary>
      /// Marked volatile so a thread that reads a non-null value in the unlocked check also sees
      /// the finished object, not one still being built by another thread.
      /// </summary>
      private static volatile RadioManager instance;
      private static readonly object syncRoot = new object();

      private ObservableCollection<IRadioStation> radioStations;
      /// <summary>
      /// The private setter only blocks swapping the collection itself; callers can still add or
      /// remove stations through it.
      /// </summary>
      public ObservableCollection<IRadioStation> RadioStations { get => radioStations; private set => radioStations = value; }

      public static RadioManager Instance
      {
         get
         {
            // The first check skips the lock once the manager exists, so later reads cost nothing
            // extra.
            if (instance == null)
            {
               lock (syncRoot)
               {
                  // The second check is needed because two threads can both see null before either
                  // takes the lock; without it, each would build its own manager.
                  if (instance == null)
                     instance = new RadioManager();
               }
            }

            return instance;
         }
      }

      private RadioManager()
      {
         // The collection must exist before CreateRadioStations runs, because that method only
         // adds to it.
         RadioStations = new ObservableCollection<IRadioStation>();

         CreateRadioStations();
      }

      /// <summary>
      /// The Ids do not follow list order: the first station added has Id 4 and the second has Id
      /// 1, so a lookup by Id must not rely on the index.
      /// </summary>
      private void CreateRadioStations()
      {
         // RMFFM
         RadioStations.Add(new RadioStationWithOnLineServerList(Adresy.LinkRmf.StreamAddress, new RmfOnlineServerListParser())
         {
            Id = 4,
            Name = "RMF FM",
            WebSiteAddress = Adresy.LinkRmf.WebSiteAddress,
            ImageUri = Adresy.LinkRmf.ImageUrl,
            NeedRestart = true
         });

         // RadioZet
         RadioStations.Add(new RadioStation
         {
            Id = 1,
            Name = "Radio Zet",
            WebSiteAddress = Adresy.LinkRadioZet.WebSiteAddress,
            StreamAddress = Adresy.LinkRadioZet.StreamAddress,
            ImageUri = Adresy.LinkRadioZet.ImageUrl,
            StopByPause = true
         });

         // MELO_RADIO
         RadioStations.Add(new RadioStation
         {
            Id = 2,
            Name = "Melo Radio",
            WebSiteAddress = Adresy.LinkMeloRadio.WebSiteAddress,
            StreamAddress = Adresy.LinkMeloRadio.StreamAddress,
            ImageUri = Adresy.LinkMeloRadio.ImageUrl,
            StopByPause = true
         });

         // CHILIZET
         RadioStations.Add(new RadioStation
         {
            Id = 3,
            Name = "Chilli Zet",
            WebSiteAddress = Adresy.LinkChilizet.WebSiteAddress,
            StreamAddress = Adresy.LinkChilizet.StreamAddress,
            ImageUri = Adresy.LinkChilizet.ImageUrl,
            StopByPause = true
         });

         // ZŁOTE PRZEBOJE
         RadioStations.Add(new RadioStationWithOnLineServerList(Adresy.LinkZlotePrzeboje.StreamAddress, new RadioZlotePrzebojeOnLineServerParser())
         {
            Id = 5,
            Name = "Złote Przeboje",
            WebSiteAddress = Adresy.LinkZlotePrzeboje.WebSiteAddress,
            ImageUri = Adresy.LinkZlotePrzeboje.ImageUrl,
            NeedRestart = true
         });
      }
   }
}
