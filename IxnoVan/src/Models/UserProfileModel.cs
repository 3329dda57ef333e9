/*
 * Holds the user's profile as bindable properties, with two rules linking them. A mobile number
 * change raises a validity notification, which the constructor turns into the
 * OnMobileNumberValidityChanged event. Switching the IP-Suisse function off clears the membership
 * flag to null.
 */
using System;
using System.Text.RegularExpressions;
using IxnoVan.ViewModels;

namespace IxnoVan.Models
{
    public class UserProfileModel : ViewModelAbs, IUserProfileModel
    {
        #region Constructors

        public UserProfileModel()
        {
            // The handler is attached in the constructor, so the validity event fires from the
            // first mobile number change on.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == nameof(IsMobileNumberValid))
                {
                    // The event is raised with a null sender, so handlers cannot tell which
                    // profile raised it.
                    OnMobileNumberValidityChanged?.Invoke(null, EventArgs.Empty);
                }
            };
        }

        #endregion
        #region Fields

        private string _agateNumber;
        private string _valmelinNumber;
        private string _name;
        private string _street;
        private string _postCode;
        private string _city;
        private string _mobileNumber;
        private string _primaryValmelinNumber;
        private bool _isMobileNumberValid;
        private bool _isCurrentUserGuest;
        private bool _isIpsSuisseFunctionActivated;
        /// <summary>
        /// Nullable because the IsIpsSuisseFunctionActivated setter writes null here whenever it is
        /// assigned false.
        /// </summary>
        private bool? _isMembershipActivated;
        private bool _isIpsSuisseFunctionalityAvailable;
        private bool _isUsingSecondaryValmelinNumber;
        private string _animalHusbandryDescription;

        #endregion

        public event EventHandler OnMobileNumberValidityChanged;

        #region Properties

        public virtual string AgateNumber
        {
            get => _agateNumber;
            set => Set(ref _agateNumber, value);
        }

        public virtual string ValmelinNumber
        {
            get => _valmelinNumber;
            set => Set(ref _valmelinNumber, value);
        }

        public virtual string Name
        {
            get => _name;
            set => Set(ref _name, value);
        }

        public virtual string Street
        {
            get => _street;
            set => Set(ref _street, value);
        }

        public virtual string PostCode
        {
            get => _postCode;
            set => Set(ref _postCode, value);
        }

        public virtual string City
        {
            get => _city;
            set => Set(ref _city, value);
        }

        public virtual string MobileNumber
        {
            get => _mobileNumber;
            set
            {
                // An equal number raises nothing. A changed number notifies both MobileNumber and
                // IsMobileNumberValid.
                if (_mobileNumber == value)
                {
                    return;
                }

                _mobileNumber = value;
                RaisePropertyChanged();
                RaisePropertyChanged(nameof(IsMobileNumberValid));
            }
        }

        public virtual string PrimaryValmelinNumber
        {
            get => _primaryValmelinNumber;
            set => Set(ref _primaryValmelinNumber, value);
        }

        public virtual bool IsMobileNumberValid
        {
            get
            {
                // Recomputed on every read. Null or empty counts as valid. Otherwise the number
                // must be exactly ten digits: 075 to 079, then a digit from 1 to 9, then six
                // digits. So "0791234567" passes, "0790234567" fails on the fourth digit, and
                // "+41791234567" fails the prefix.
                _isMobileNumberValid = string.IsNullOrEmpty(_mobileNumber) ||
                                       Regex.Match(_mobileNumber, @"^(075|076|077|078|079)([1-9]([0-9]{6}))$").Success;
                return _isMobileNumberValid;
            }
            set
            {
                // The getter recomputes the value on each read, so a value written here only lasts
                // until the next read.
                Set(ref _isMobileNumberValid, value);
            }
        }

        public virtual bool IsCurrentUserGuest
        {
            get => _isCurrentUserGuest;
            set => Set(ref _isCurrentUserGuest, value);
        }

        public virtual bool IsIpsSuisseFunctionActivated
        {
            get => _isIpsSuisseFunctionActivated;
            set
            {
                Set(ref _isIpsSuisseFunctionActivated, value);
                // Only false clears the membership flag. Setting true leaves it as it was.
                if (!value)
                {
                    IsMembershipActivated = null;
                }
            }
        }

        public virtual bool? IsMembershipActivated
        {
            get => _isMembershipActivated;
            set => Set(ref _isMembershipActivated, value);
        }

        public virtual bool IsIpsSuisseFunctionalityAvailable
        {
            get => _isIpsSuisseFunctionalityAvailable;
            set => Set(ref _isIpsSuisseFunctionalityAvailable, value);
        }

        public virtual bool IsUsingSecondaryValmelinNumber
        {
            get => _isUsingSecondaryValmelinNumber;
            set => Set(ref _isUsingSecondaryValmelinNumber, value);
        }

        public virtual string AnimalHusbandryDescription
        {
            get => _animalHusbandryDescription;
            set => Set(ref _animalHusbandryDescription, value);
        }

        #endregion
    }
}
