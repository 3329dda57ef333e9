/*
 * Wraps one user profile organization model for binding; its only state is the model, assigned
 * through the base class Set helper.
 */
using Autofac;
using IxnoVan.Models;
using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    public class UserProfileOrganizationItemViewModel : ViewModelAbs, IUserProfileOrganizationItemViewModel
    {
        private IUserProfileOrganizationModel _model;

        /// <summary>
        /// Parameterless, so Model stays null until it is assigned.
        /// </summary>
        public UserProfileOrganizationItemViewModel()
        {
        }

        public virtual IUserProfileOrganizationModel Model
        {
            set { Set(ref _model, value, nameof(Model)); }
            get { return _model; }
        }
    }
}
