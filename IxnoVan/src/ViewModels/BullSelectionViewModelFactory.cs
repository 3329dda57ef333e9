/*
 * Builds list-row view models from seed infos: a supplied delegate creates each new instance, and
 * the factory copies the seed fields onto it.
 */
using System;
using Taldara.Components;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
	public class BullSelectionViewModelFactory : IBullSelectionViewModelFactory
	{
		private readonly Func<IBullSelectionViewModel> _bullSelectionViewModel;

		public BullSelectionViewModelFactory(Func<IBullSelectionViewModel> bullSelectionViewModel)
		{
			_bullSelectionViewModel = bullSelectionViewModel ?? throw new ArgumentNullException(nameof(bullSelectionViewModel));
		}

		public virtual IBullSelectionViewModel CreateViewModel(ISeedInfo seedInfo)
		{
			IBullSelectionViewModel viewModel = _bullSelectionViewModel();

			// A null ear tag or name becomes an empty string, so the list filter can call ToLower
			// on the ear tag; code and sexing are copied as they are.
			viewModel.EarTagNumber = seedInfo.EarTagNumber ?? string.Empty;
			viewModel.Code = seedInfo.Code;
			viewModel.Name = seedInfo.Name ?? string.Empty;
			viewModel.SexingMethod = seedInfo.SexingMethod;
			viewModel.BullSeedId = seedInfo.BullSeedId;
			viewModel.Sexing = seedInfo.Sexing;

			return viewModel;
		}
	}
}
