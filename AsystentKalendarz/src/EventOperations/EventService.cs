/*
 * Runs the create, edit and delete flows for calendar events, each inside its own NHibernate
 * transaction on the caller's session. Each flow either opens the event editing window or asks for
 * delete confirmation. Only when the user accepts does it save or delete and commit, and then it
 * tells EventsSupplier that the event list changed. For a repeated occurrence, edit and delete act
 * on the base event loaded by IdRepeatBase. The returned Status is successful whether the user
 * accepts or cancels. It fails only when no event is available to work on.
 */
using AsystentBazaDanych.Entities.Terminarz;
using AsystentBazaDanych.Enums;
using AsystentBazaDanych.Helpers;
using AsystentKalendarz.Windows;
using MyInfoDialog;
using NHibernate;
using StatusOperacji;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace EventOperations
{
    internal class EventService
    {
        #region Singleton implementation
        private static volatile EventService instance;
        private static object syncObject = new Object();

        /// <summary>
        /// Private, so the only way to get the service is GetInstance, which uses the same
        /// double-checked lock as other singletons here.
        /// </summary>
        private EventService()
        {
            //do nothing
        }

        internal static EventService GetInstance()
        {
            if (instance == null)
                lock (syncObject)
                    if (instance == null)
                        instance = new EventService();

            return instance;
        }
        #endregion

        internal Status CreateNew(DateTime dateTime, Window owner, ISession session)
        {
            var result = new Status();
            using (var transaction = session.BeginTransaction())
            {
                // set last "full hour" in selected date
                var newDay = new DateTime(dateTime.Year, dateTime.Month, dateTime.Day, DateTime.Now.Hour, 0, 0);

                // move to the next full hour
                newDay = newDay.AddHours(1);

                // newDay is the selected day at the start of the next hour after the current time.
                // For example, at 14:37 it becomes 15:00 on that day. After 23:00 it rolls over to
                // 00:00 on the following day.
                var newEvent = new Event();
                newEvent.Date = newDay;
                newEvent.EventKind = EventKind.USER;

                // The window edits newEvent in place; a result of true means the user accepted it,
                // while false or null both count as cancel.
                bool? dialogResult = new UserEventWindow(newEvent) { Owner = owner }.ShowDialog();
                // Cancelling leaves the transaction uncommitted, so nothing is written when the
                // using block disposes it, yet Success is still true because cancelling is not an
                // error.
                if (dialogResult == true)
                {
                    session.SaveOrUpdate(newEvent);
                    transaction.Commit();
                    result.Success = true;
                    EventsSupplier.Instance.EventsHasChanged();
                }
                else
                    result.Success = true;
            }

            return result;
        }

        internal Status Select(Event e, Window owner, ISession session)
        {
            var result = new Status();
            using (var transaction = session.BeginTransaction())
            {
                //werify is select event is repated
                if (e != null && e.IdRepeatBase > 0)
                {
                    //select parent data
                    e = Event.Get(e.IdRepeatBase, session);
                }

                // Null here covers both an event the caller never supplied and a base event that
                // Event.Get did not find.
                if (e == null) //check if db has this data
                {
                    result.Success = false;
                    result.Message = AsystentBazaDanych.Texts.Event.ErrorEmptyEvent;
                }
                else
                {
                    //open dialog
                    bool? dialogResult = new UserEventWindow(e) { Owner = owner }.ShowDialog();

                    //if data was changed - save changes
                    if (dialogResult == true)
                    {
                        //save edittion: day
                        e.EditDate = DateTime.Now;

                        //save in db
                        session.SaveOrUpdate(e);
                        // The commit comes before the notification, so listeners that reload
                        // events see the saved edit and its new EditDate.
                        transaction.Commit();

                        //set approprite status flag
                        result.Success = true;

                        //inform events supplier about change in list of events
                        EventsSupplier.Instance.EventsHasChanged();
                    }
                    else
                        result.Success = true;
                }
            }
            return result;
        }


        internal Status DeleteEvent(Event e, NHibernate.ISession session)
        {
            var result = new Status();
            using (var transaction = session.BeginTransaction())
            {
                if (e != null)
                {
                    //works on object which was yet created in other session, 
                    if (e.IdRepeatBase > 0)
                    {
                        //so need to re-read data
                        e = Event.Get(e.IdRepeatBase, session);
                    }
                }

                // Checked again because loading the base event of a repeated occurrence can return
                // null.
                if (e != null)
                {
                    //user should accept remove action
                    if (MyInfoDialog.MyPytanie.Pokaz(AsystentBazaDanych.Texts.Event.QuestionRemoveEvent, true) == DialogResult.Yes)
                    {
                        //delete object from db
                        session.Delete(e);
                        // Deleting a base event found through IdRepeatBase removes the whole
                        // repeated series rather than only the clicked occurrence.
                        transaction.Commit();

                        //inform
                        result.Success = true;
                        EventsSupplier.Instance.EventsHasChanged();
                    }
                    else
                        result.Success = true;
                }
                else
                {
                    // The failure message is the same one used when editing a missing event.
                    result.Success = false;
                    result.Message = AsystentBazaDanych.Texts.Event.ErrorEmptyEvent;
                }
            }
            return result;
        }
    }
}
