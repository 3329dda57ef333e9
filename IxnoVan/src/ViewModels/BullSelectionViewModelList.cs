/*
 * Holds every bull view model built from a seed info list, plus a separate FilteredList that the
 * screen shows. The constructor copies the seed infos and creates one view model per entry with
 * the factory. It marks the bull whose ear tag equals the selected tag, then starts FilteredList
 * as a copy of all of them. FilterList and ResetFilteredList change only FilteredList, so the list
 * itself stays complete.
 */
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using System.Collections.Generic;
using System.Linq;
using Taldara.Components;

namespace IxnoVan.ViewModels
{
	public class BullSelectionViewModelList : List<IBullSelectionViewModel>
	{
		public BullSelectionViewModelList(IEnumerable<ISeedInfo> seedInfoList,
			IBullSelectionViewModelFactory factory, string selectedBullEarTagNumber)
		{
			SeedInfoList = new List<ISeedInfo>(seedInfoList);

			AddViewModels(factory, selectedBullEarTagNumber);

			FilteredList = new List<IBullSelectionViewModel>(this);
		}

		#region Public properties

		public List<ISeedInfo> SeedInfoList { get; }
		public List<IBullSelectionViewModel> FilteredList { get; private set; }

		#endregion

		#region Public methods

		public void ResetFilteredList()
			=> FilteredList = new List<IBullSelectionViewModel>(this);
		
		public void FilterList(string filter)
		{
			FilteredList.Clear();

			// Ear tag matches come first and name matches follow, skipping bulls already added;
			// both sides are lowercased before comparing. For filter "ab", a bull tagged "AB1" and
			// a bull named "Abby" with tag "7" give [AB1, Abby].
			foreach (IBullSelectionViewModel bull in this.Where(bull => bull.EarTagNumber.ToLower().Contains(filter.ToLower())))
				FilteredList.Add(bull);

			foreach (IBullSelectionViewModel bull in this.Where(bull => bull.Name != null && !FilteredList.Contains(bull) && bull.Name.ToLower().Contains(filter.ToLower())))
				FilteredList.Add(bull);
		}

		#endregion
		
		#region Internal methods

		internal void AddViewModels(IBullSelectionViewModelFactory factory, string selectedBullEarTagNumber)
		{
			IEnumerable<IBullSelectionViewModel> bullSelectionViewModelList = SeedInfoList.Select(factory.CreateViewModel);

			foreach (var bullSelectionViewModel in bullSelectionViewModelList)
			{
				bullSelectionViewModel.IsSelected = IsModelSelected(bullSelectionViewModel.EarTagNumber, selectedBullEarTagNumber);
				Add(bullSelectionViewModel);
			}
		}

		/// <summary>
		/// An invalid selected tag marks no bull; otherwise case is ignored, so "de5" selects the
		/// bull tagged "DE5".
		/// </summary>
		protected virtual bool IsModelSelected(string earTagNumber, string selectedBullEarTagNumber)
			=> selectedBullEarTagNumber.IsValidString() &&
			   string.Equals(earTagNumber, selectedBullEarTagNumber, System.StringComparison.OrdinalIgnoreCase);

		#endregion
	}
}
