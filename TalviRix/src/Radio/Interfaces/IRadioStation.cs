/*
 * Describes a radio station by its id and name, three Uri addresses, and playback flags that
 * callers can set.
 */
using System;

namespace TalviRix.Radio.Interfaces
{
    public interface IRadioStation
    {
        int Id { get; set; }
        string Name { get; set; }
        Uri WebSiteAddress { get; set; }
        Uri StreamAddress { get; set; }
        Uri ImageUri { get; set; }
        bool IsPlaying { get; set; }
        /// <summary>
        /// This is the only member with no setter, so callers can read it but not set it through
        /// this interface.
        /// </summary>
        bool DynamicallyGetStreamAddress { get; }
        bool NeedRestart { get; set; }
        bool StopByPause { get; set; }
    }
}
