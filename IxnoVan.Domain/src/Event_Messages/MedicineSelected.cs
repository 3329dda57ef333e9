/*
 * Message for a selected medicine that holds either a stock medication item or a compendium entry.
 * Each one-argument constructor first runs the parameterless one, which sets both to null, and
 * then sets its own property, so the other one stays null.
 */
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Event_Messages
{
    public class MedicineSelected
    {
        public MedicineSelected()
        {
            Compendium = null;
            StockMedicationListItemData = null;
        }

        public MedicineSelected(StockMedicationListItemData stockMedicationListItemData) : this()
        {
            StockMedicationListItemData = stockMedicationListItemData;
        }

        public MedicineSelected(CompendiumData compendium) : this()
        {
            Compendium = compendium;
        }

        public StockMedicationListItemData StockMedicationListItemData { get; }

        public CompendiumData Compendium { get; }
    }
}
