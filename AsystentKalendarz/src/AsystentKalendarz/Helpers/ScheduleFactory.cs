/*
 * Builds calendar day, week and month objects and caches them, so each one is created once and
 * then shared. GetMonthInfo collects the weeks touching a month through GetWeekInfo, which fills
 * each week with seven days through GetDayInfo. A day appearing in two weeks or months is
 * therefore the same DayInfo object. Each new day gets the shared events supplier registered
 * before it is cached. The single instance is created lazily, and nothing here ever removes cache
 * entries.
 */
using AsystentBazaDanych.Helpers;
using AsystentBazaDanych.Interfaces;
using AsystentKalendarz.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AsystentKalendarz.Helpers
{
    public class ScheduleFactory
    {
        #region Skladowe statyczne

        /// <summary>
        /// Marked volatile so that a thread skipping the lock in Instance sees a fully published
        /// reference.
        /// </summary>
        private static volatile ScheduleFactory sInstance;
        private static object mLockingObject = new object();

        #endregion

        #region Skladowe instancyjne

        private List<DayInfo> mListDayInfoBufor;
        private List<WeekInfo> mListWeekInfoBufor;
        private List<MonthInfo> mListMonthInfoBufor;
        private IEventsSupplier mEventsSupplier;

        #endregion

        #region Konstruktory

        private ScheduleFactory()
        {
            mListDayInfoBufor = new List<DayInfo>();
            mListWeekInfoBufor = new List<WeekInfo>();
            mListMonthInfoBufor = new List<MonthInfo>();
            mEventsSupplier = EventsSupplier.Instance;
        }

        #endregion

        #region Metody publiczne

        public static ScheduleFactory Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from each creating an instance.
                if (sInstance == null)
                {
                    lock (mLockingObject)
                    {
                        if (sInstance == null)
                        {
                            sInstance = new ScheduleFactory();
                        }
                    }
                }
                return sInstance;
            }
        }
        //--------------------------------------
        public DayInfo GetDayInfo(DateTime date)
        {
            // Matches on the date part only, so 10:00 and 18:30 on one day return the same cached
            // DayInfo, built with whichever time was requested first.
            var result = mListDayInfoBufor.Where(x => DateTime.Compare(x.Date.Date, date.Date) == 0).FirstOrDefault();
            if (result == null)
            {
                result = new DayInfo(date);
                result.RegisterSupplier(mEventsSupplier);
                mListDayInfoBufor.Add(result);
            }
            return result;
        }
        //--------------------------------------
        public WeekInfo GetWeekInfo(DateTime date)
        {
            var weekNumber = 0;
            int year = 0;
            Tools.WeekNumberAndYear(date, out weekNumber, out year);
            var result = mListWeekInfoBufor.Where(x =>
                x.WeekNumber == weekNumber && x.Year == year).FirstOrDefault();

            if (result == null)
            {
                result = new WeekInfo(year, weekNumber);

                var firstDateOfWeek = Tools.FirstDateOfWeek(year, weekNumber);
                // num runs from 1 to 7, giving offsets of 0 to 6 days from the week's first date.
                DateTime[] datesInWeek = Enumerable.Range(1, 7).Select(num => firstDateOfWeek.AddDays(num - 1)).ToArray();

                foreach (var dateInWeek in datesInWeek)
                    result.DaysInfo.Add(GetDayInfo(dateInWeek));

                mListWeekInfoBufor.Add(result);
            }

            return result;
        }
        //--------------------------------------
        public MonthInfo GetMonthInfo(int year, int monthNumber)
        {
            var result = mListMonthInfoBufor.Where(x =>
                x.MonthNumber == monthNumber &&
                x.Year == year).FirstOrDefault();

            if (result == null)
            {
                result = new MonthInfo(year, monthNumber);

                List<int> addedWeeksNumbers = new List<int>();

                foreach (var dateInMonth in Enumerable.Range(1, DateTime.DaysInMonth(year, monthNumber))
                    .Select(x => new DateTime(year, monthNumber, x)))
                {
                    var weekNumber = Tools.WeekNumber(dateInMonth);

                    // Consecutive dates share a week number, so a week is added only at the first
                    // date in the month that falls in it. This keeps the weeks in calendar order
                    // and without duplicates.
                    if (!addedWeeksNumbers.Contains(weekNumber))
                    {
                        addedWeeksNumbers.Add(weekNumber);
                        result.WeeksInfo.Add(GetWeekInfo(dateInMonth));
                    }
                }

                mListMonthInfoBufor.Add(result);
            }

            return result;
        }

        #endregion
    }
}
