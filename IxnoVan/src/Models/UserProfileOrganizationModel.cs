/*
 * Holds a farm organization's name and two flags as bindable strings, stored through the base
 * class Set. Values pass through unchanged, with no conversion or checks.
 */
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class UserProfileOrganizationModel : ViewModelAbs, IUserProfileOrganizationModel
    {
        #region Fields

        private string _name;
        private string _hasOwnStockInseminator;
        private string _isBioFarm;

        #endregion

        #region Properties

        public virtual string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        /// <summary>
        /// Both flags are kept as strings, not bools, so whatever text the source supplies is shown
        /// as is.
        /// </summary>
        public virtual string HasOwnStockInseminator
        {
            get => _hasOwnStockInseminator;
            set => Set(ref _hasOwnStockInseminator, value);
        }

        public virtual string IsBioFarm
        {
            get => _isBioFarm;
            set => Set(ref _isBioFarm, value);
        }
        #endregion
    }
}
