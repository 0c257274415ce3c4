/*
 * Event data carrying the DayInfo of a clicked day. The constructor sets it through the property,
 * and it can be replaced afterwards.
 */
using AsystentKalendarz.Entities;
using System;

namespace AsystentKalendarz.Events
{
    public class ClickDayEventArgs : EventArgs
    {
        #region Skladowe instancyjne

        private DayInfo mDay;

        #endregion

        #region Metody publiczne

        public DayInfo DayInfo
        {
            get { return mDay; }
            set { mDay = value; }
        }

        #endregion

        public ClickDayEventArgs(DayInfo dayInfo)
        {
            DayInfo = dayInfo;
        }
    }
}
