using System;
using VALMELIN.Utilities;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Interfaces;
using static VALMELIN.Localizations.Localized;
using IxnoVan.ViewModels;

namespace IxnoVan.ItemViewModels
{
    /// <summary>Cattle list item view model implementation.</summary>
    public class HashCattleListItemViewModel : ViewModelAbs, IHashCattleListItemViewModel
    {
        /// <summary>Field for Detail format.</summary>
        private readonly IDetailFormatter _detailFormatter;

        /// <summary>Field for Cattle Race Utility.</summary>
        private readonly ICattleRaceUtility _cattleRaceUtility;

        /// <summary>Field for Primary Identity info </summary>
        private string _primaryIdentityInfo;

        /// <summary>Field for Cattle History State</summary>
        private CattleHistoryState _cattleHistoryState;

        /// <summary>Field for Secondary Identity info.</summary>
        private string _secondaryIdentityInfo;

        /// <summary>Field for Cattle Entity.</summary>
        private ICattleEntity _cattleEntity;

        /// <summary>Initializes a new instance of the <see cref="HashCattleListItemViewModel" /> class.</summary>
        /// <param name="detailFormatter">The International Format utility.</param>
        /// <param name="cattleRaceUtility">The CattleRace utility.</param>
        /// <exception cref="ArgumentNullException">Throws exception if the dependencies is null.</exception>
        public HashCattleListItemViewModel(IDetailFormatter detailFormatter, ICattleRaceUtility cattleRaceUtility)
        {
            _detailFormatter = detailFormatter ?? throw new ArgumentNullException(nameof(detailFormatter));
            _cattleRaceUtility = cattleRaceUtility ?? throw new ArgumentNullException(nameof(cattleRaceUtility));
        }

        /// <inheritdoc />
        public virtual string PrimaryIdentityInfo
        {
            get => _primaryIdentityInfo;
            set => Set(ref _primaryIdentityInfo, value);
        }

        /// <inheritdoc />
        public virtual CattleHistoryState CattleHistoryState
        {
            get => _cattleHistoryState;
            set => Set(ref _cattleHistoryState, value);
        }

        /// <inheritdoc />
        public virtual string SecondaryIdentityInfo
        {
            get => _secondaryIdentityInfo;
            set => Set(ref _secondaryIdentityInfo, value);
        }

        /// <inheritdoc />
        public virtual string EarTagNumber { get; set; }

        /// <inheritdoc />
        public virtual string Name { get; set; }

        /// <inheritdoc />
        public virtual DateTime? BirthDate { get; set; }

        /// <inheritdoc />
        public virtual string BreedCode { get; set; }

        /// <inheritdoc />
        public virtual int? TransponderCode { get; set; }

        /// <inheritdoc />
        public virtual ICattleEntity Entity =>
            _cattleEntity;

        /// <inheritdoc />
        public virtual string LabelBaseLogo { get; set; }

        /// <inheritdoc />
        public virtual bool IsLabelBaseLogoDisplayed { get; set; }

        /// <inheritdoc />
        public virtual double AgeMonth { get; set; }

        /// <inheritdoc />
        public virtual bool IsAgeMonthDisplayed { get; set; }

        /// <inheritdoc />
        public virtual void SetItemViewModel(ICattleEntity cattle, IHashCattleListConfig config)
        {
            // The entity is stored first because the identity helpers below read _cattleEntity
            // rather than the cattle parameter.
            _cattleEntity = cattle ?? throw new ArgumentNullException(nameof(cattle));

            EarTagNumber = cattle.EarTagNumber;
            Name = cattle.Name;
            BirthDate = cattle.BirthDate;
            BreedCode = cattle.BreedCode;
            TransponderCode = cattle.TransponderCode;
            CattleHistoryState = cattle.CattleHistoryState;
            // Must run after _cattleEntity is assigned; both identity strings are computed once
            // here and are not updated if the entity changes later.
            PrimaryIdentityInfo = GetPrimaryIdentityInfo();
            SecondaryIdentityInfo = GetSecondaryIdentityInfo();
            LabelBaseLogo = cattle.LabelBaseLogo;
            // The config is dereferenced without a null check, so a null config throws after most
            // fields have already been set.
            IsLabelBaseLogoDisplayed = config.IsIpsSuisseSelected;
            // A missing birth date gives an age of 0 months.
            AgeMonth = cattle.BirthDate != null ? GetAgeInMonth(cattle.BirthDate.Value) : 0;
            IsAgeMonthDisplayed = config.IsAgeInMonthSelected;
        }

        /// <summary>Gets the age in month from the birth date.</summary>
        /// <param name="cattleBirthDate">The cattle's birthday.</param>
        /// <returns>The age in months, rounded to the nearest half month.</returns>
        internal static double GetAgeInMonth(DateTime cattleBirthDate)
        {
            // The time of day is dropped so the age depends only on calendar dates.
            var birthday = cattleBirthDate.Date;
            var today = DateTime.Today;

            // Calculate the number of months between the two dates
            int monthsDifference = ((today.Year - birthday.Year) * 12) + today.Month - birthday.Month;

            // Calculate the fractional part of the month based on the day of the month
            double fractionalMonths = (today.Day - birthday.Day) / 30.5;

            return Round(monthsDifference + fractionalMonths);
        }

        /// <summary>Rounds the value to the nearest half.</summary>
        /// <param name="value">The value to round.</param>
        /// <returns>The rounded value.</returns>
        internal static double Round(double value)
        {
            // Doubling before rounding gives half-month steps, and midpoints round away from zero:
            // 1.25 gives 1.5 and 1.75 gives 2.0.
            return Math.Round(value * 2, MidpointRounding.AwayFromZero) / 2;
        }

        /// <summary>Gets the secondary identity info.</summary>
        /// <returns>The String.</returns>
        private string GetSecondaryIdentityInfo()
        {
            // Each part is padded with a trailing space and the format string adds another, so
            // missing parts leave extra spaces in the result.
            string earTagNumber = _cattleEntity.EarTagNumber.IsValidString() ? $"{_cattleEntity.EarTagNumber} " : string.Empty;

            string birthDate = GetFormattedBirthDate();
            birthDate = birthDate.IsValidString() ? $"{birthDate} " : string.Empty;

            return $"{earTagNumber} {birthDate} {GetFormattedLeavingDate()}";
        }

        /// <summary>Gets the primary identity info.</summary>
        /// <returns>The String.</returns>
        private string GetPrimaryIdentityInfo()
        {
            string gender = GetFormattedGender();
            gender = gender.IsValidString() ? $"{gender} " : string.Empty;

            string transponder = GetFormattedTransponder();
            transponder = transponder.IsValidString() ? $"{transponder} " : string.Empty;

            string name = _cattleEntity.Name.IsValidString() ? $"{_cattleEntity.Name} " : string.Empty;

            string race = GetFormattedBreedCode();
            race = race.IsValidString() ? $"{race} " : string.Empty;

            // The order is gender, transponder, name, then breed; each present part ends with one
            // space, so the result has a trailing space.
            return gender + transponder + name + race;
        }

        /// <summary>Gets the Cattle gender.</summary>
        private string GetFormattedGender()
        {
            if (_cattleEntity.Gender == null)
            {
                return string.Empty;
            }

            // Any gender other than Cow is shown with the male symbol.
            return _cattleEntity.Gender == Gender.Female ? "♀" : "♂";
        }

        /// <summary>Gets the Cattle transponder code.</summary>
        private string GetFormattedTransponder()
        {
            if (_cattleEntity.TransponderCode == null)
            {
                return string.Empty;
            }

            return _cattleEntity.TransponderCode.ToString();
        }

        /// <summary>Gets the string value that represent ZW Race code.</summary>
        private string GetFormattedBreedCode()
        {
            string breedCode = string.Empty;

            if (_cattleEntity.BreedCode.IsValidString())
            {
                breedCode = _cattleEntity.BreedCode.ToUpper();
            }

            // A breed code resolved from Race takes precedence over BreedCode, but only when the
            // lookup returns a valid string.
            if (_cattleEntity.Race.HasValue)
            {
                string raceBreedCode = _cattleRaceUtility.GetBreedCode(_cattleEntity.Race.ToString());
                breedCode = raceBreedCode.IsValidString() ? raceBreedCode : breedCode;
            }

            return breedCode;
        }

        /// <summary>Gets the formatted Birth date.</summary>
        private string GetFormattedBirthDate()
        {
            if (_cattleEntity.BirthDate == null)
            {
                return string.Empty;
            }

            // Uses the first character of the localized notification type string as the label
            // prefix.
            return $"{CattleNotificationType1[0]}: {_detailFormatter.GetShortDateString(_cattleEntity.BirthDate)}";
        }

        /// <summary>Gets the formatted Leaving date.</summary>
        private string GetFormattedLeavingDate()
        {
            if (_cattleEntity.LeavingDate == null)
            {
                return string.Empty;
            }

            return $"{CattleNotificationType3[0]}: {_detailFormatter.GetShortDateString(_cattleEntity.LeavingDate)}";
        }
    }
}
