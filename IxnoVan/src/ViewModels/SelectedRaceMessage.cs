/*
 * Carries a chosen race's display name and int value, sent by RaceSelectionViewModel after a pick.
 */
namespace IxnoVan.ViewModels
{
    public class SelectedRaceMessage
    {
        public SelectedRaceMessage(string selectedName, int selectedIndex)
        {
            SelectedName = selectedName;
            SelectedIndex = selectedIndex;
        }

        public string SelectedName { get; }
        public int SelectedIndex { get; }
    }
}
