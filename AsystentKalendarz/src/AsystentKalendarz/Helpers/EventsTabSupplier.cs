/*
 * Keeps one shared record of whether the general tab and the budget tab are selected, and pushes
 * that pair of flags to registered observers. A caller reports a selection change through
 * SelectdTabHasChanged, which stores both flags and then calls every subscriber. A newly
 * subscribed observer is told the current state at once, so it never has to wait for the next
 * change to learn it. Every observer sees the same single instance through Instance.
 */
using AsystentKalendarz.Interfaces;
using System.Collections.Generic;

namespace AsystentKalendarz.Helpers
{
    /// <summary>
    /// Supplies EventsTab in reglars to selected tab
    /// </summary>
    public class EventsTabSupplier : IEventsTabIsChangingSupplier
    {
        #region Singleton implementation
        /// <summary>
        /// Marked volatile so the unlocked first check in Instance sees a fully built object; the
        /// second check inside the lock stops two threads that both saw null from creating two
        /// instances.
        /// </summary>
        private static volatile EventsTabSupplier instance;
        private static object syncObject = new object();

        public static EventsTabSupplier Instance
        {
            get
            {
                if (instance == null)
                    lock (syncObject)
                        if (instance == null)
                            instance = new EventsTabSupplier();

                return instance;
            }
        }
        #endregion

        #region IEventTabsIsChangingSupplier implementation
        /// <summary>
        /// Both flags start false, so an observer that subscribes before any change is reported
        /// receives (false, false).
        /// </summary>
        bool GeneralTabIsSelected = false;
        bool BudgetTabIsSelected = false;


        private List<IEventsTabIsChangingObserver> observers = new List<IEventsTabIsChangingObserver>();

        /// <summary>
        /// Add an observer to list
        /// </summary>
        /// <param name="observer"></param>
        public void Subscribe(IEventsTabIsChangingObserver observer)
        {
            // Subscribing the same observer twice is ignored, so it is neither stored nor notified
            // a second time.
            if (!observers.Contains(observer))
            {
                observers.Add(observer);
                InformAboutChange(observer);
            }
        }

        /// <summary>
        /// Removes the observer
        /// </summary>
        /// <param name="observer"></param>
        public void Unsubscribe(IEventsTabIsChangingObserver observer)
        {
            observers.Remove(observer);
        }

        /// <summary>
        /// Sets state of tabs
        /// </summary>
        /// <param name="generalTabIsSelected"></param>
        /// <param name="budgetTabIsSelected"></param>
        public void SelectdTabHasChanged(bool generalTabIsSelected, bool budgetTabIsSelected)
        {
            GeneralTabIsSelected = generalTabIsSelected;
            BudgetTabIsSelected = budgetTabIsSelected;
            InformAboutChange();
        }

        /// <summary>
        /// Informs observers
        /// </summary>
        public void InformAboutChange()
        {
            // Observers are called in subscription order, each with the flags already stored by
            // the caller.
            observers.ForEach((o) => InformAboutChange(o));
        }

        /// <summary>
        /// Informs about current selection
        /// </summary>
        /// <param name="observer"></param>
        public void InformAboutChange(IEventsTabIsChangingObserver observer)
        {
            observer.EventsTabSelectionHasChange(GeneralTabIsSelected, BudgetTabIsSelected);
        }
        #endregion
    }
}
