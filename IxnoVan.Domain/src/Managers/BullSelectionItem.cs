/*
 * Carries one bull entry for a selection list: its ear tag, name, breed code and position, which
 * RequestBullSelectionListManager assigns in list order.
 */
using System;

namespace IxnoVan.Domain.Managers
{
    public class BullSelectionItem
    {
        private string _earTagNumber;

        public virtual string EarTagNumber
        {
            get => _earTagNumber;
            // Null becomes empty only when assigned, so a string property that was never assigned
            // still reads null.
            set => _earTagNumber = value ?? string.Empty;
        }

        private string _name;

        public virtual string Name
        {
            get => _name;
            set => _name = value ?? string.Empty;
        }

        private string _breedCode;

        public virtual string BreedCode
        {
            get => _breedCode;
            set => _breedCode = value ?? string.Empty;
        }

        public virtual int Index { get; set; }
    }
}
