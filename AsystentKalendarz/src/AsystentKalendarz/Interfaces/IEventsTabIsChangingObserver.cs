/*
 * Callback contract telling an observer which events tab, general or budget, is selected.
 */
namespace AsystentKalendarz.Interfaces
{
    public interface IEventsTabIsChangingObserver
    {
        void EventsTabSelectionHasChange(bool generalTabIsSelected, bool budgetTabIsSelected);
    }
}
