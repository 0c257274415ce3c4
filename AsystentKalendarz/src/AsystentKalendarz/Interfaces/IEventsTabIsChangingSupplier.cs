/*
 * Contract for registering and removing events-tab observers and for reporting a tab-selection
 * change with the same two flags.
 */
namespace AsystentKalendarz.Interfaces
{
    public interface IEventsTabIsChangingSupplier
    {
        void Subscribe(IEventsTabIsChangingObserver observer);
        void Unsubscribe(IEventsTabIsChangingObserver observer);
        void SelectdTabHasChanged(bool generalTabIsSelected, bool budgetTabIsSelected);
    }
}
