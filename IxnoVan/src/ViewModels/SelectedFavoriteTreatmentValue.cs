using System.Diagnostics.CodeAnalysis;

namespace IxnoVan.ViewModels
{
    /// <summary>The treatment favourite picked by the user; empty (no id) until one is picked.</summary>
    [ExcludeFromCodeCoverage]
    public class SelectedFavoriteTreatmentValue
    {
        public SelectedFavoriteTreatmentValue()
        {
        }

        public SelectedFavoriteTreatmentValue(long id, string name)
        {
            Id = id;
            Name = name;
        }

        public long? Id { get; private set; }

        public string Name { get; private set; }

        /// <summary>True while no favourite has been picked.</summary>
        public bool IsDefaultOrNull() => Id == null;
    }
}
