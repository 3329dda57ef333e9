/*
 * Holds one bull's seed data for the selection list. Ear tag, name, code and the selection flag
 * raise property-change notifications through Set, while the seed id and the sexing fields are
 * plain auto-properties. GetGender takes its value from the GetSeedInfoGender extension called on
 * this object.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;

namespace IxnoVan.ViewModels
{
	public class BullSelectionViewModel : ScViewModelBase, IBullSelectionViewModel, ISeedInfo, IBreedingBull
	{
		#region Fields

		private string _earTagNumber;
		private string _name;
		private string _code;

		private bool _isSelected;

		#endregion
		
		#region IBreedingBull implementation

		public virtual string EarTagNumber
		{
			get => _earTagNumber;
			set => Set(ref _earTagNumber, value);
		}
		public virtual string Name
		{
			get => _name;
			set => Set(ref _name, value);
		}
		public virtual string Code
		{
			get => _code;
			set => Set(ref _code, value);
		}

		#endregion
		
		#region ISeedInfo implementation

		public virtual long BullSeedId { get; set; }
		public virtual string Sexing { get; set; }
		public virtual SexingMethod? SexingMethod { get; set; }
		public virtual Gender? GetGender() => this.GetSeedInfoGender();
		public virtual bool IsSelected
		{
			get => _isSelected;
			set => Set(ref _isSelected, value);
		}

		#endregion
	}
}
