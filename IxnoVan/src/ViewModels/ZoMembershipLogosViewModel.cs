/*
 * Fetches the organization names from the manager when InitializeAsync is called and exposes them
 * as one bindable string, with line breaks between the names.
 */
using System;
using System.Threading.Tasks;
using IxnoVan.Domain.Interfaces;
using Taldara.Components;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Shows the names of the user's breeding organizations on the start screen, one a line.
    /// </summary>
    public class ZoMembershipLogosViewModel : ViewModelBase, IInitializableAsync
    {
        private readonly IZoMembershipLogosManager _manager;
        private string _organizations;

        public ZoMembershipLogosViewModel(IZoMembershipLogosManager manager)
        {
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        public virtual string Organizations
        {
            get => _organizations;
            set
            {
                _organizations = value;
                // Raised on every set, even when the value is unchanged.
                RaisePropertyChanged();
            }
        }

        public virtual async Task InitializeAsync()
        {
            // A null result becomes an empty array and so an empty string; the names "A" and "B"
            // give "A", a newline, then "B".
            Organizations = string.Join(Environment.NewLine, await _manager.GetOrganizationNamesAsync() ?? Array.Empty<string>());
        }
    }
}
