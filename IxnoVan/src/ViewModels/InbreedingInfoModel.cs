/*
 * Holds the colour result of an inbreeding-degree lookup as bindable strings, plus an availability
 * flag. The model starts in the default state: not available, with both colours "White". SetInfo
 * fills it from a lookup result or resets it on null. SetInitialInfo marks it available with
 * default colours.
 */
using IxnoVan.Domain.Managers;

namespace IxnoVan.ViewModels
{
    public class InbreedingInfoModel : NotifyPropertyChanged
    {
        private const string DefaultColorString = "White";

        private bool _isInfoAvailable;
        private string _inbreedingDegreeColorString;
        private string _hereditaryDefectColorString;

        public InbreedingInfoModel()
        {
            // At construction the fields are false and null, so IsDefaulted is false and the
            // defaults are actually applied.
            SetDefault();
        }

        public virtual bool IsInfoAvailable
        {
            get => _isInfoAvailable;
            set => Set(ref _isInfoAvailable, value);
        }

        public virtual string InbreedingDegreeColorString
        {
            get => _inbreedingDegreeColorString;
            set => Set(ref _inbreedingDegreeColorString, value);
        }

        public virtual string HereditaryDefectColorString
        {
            get => _hereditaryDefectColorString;
            set => Set(ref _hereditaryDefectColorString, value);
        }

        public virtual void DefaultValues()
        {
            // Skips reassigning when already in the default state. After SetInitialInfo,
            // IsInfoAvailable is true, so IsDefaulted is false and the reset goes ahead.
            if (IsDefaulted()) return;
            IsInfoAvailable = false;
            InbreedingDegreeColorString = DefaultColorString;
            HereditaryDefectColorString = DefaultColorString;
        }

        public virtual void SetInfo(InbreedingDegreeInfo inbreedingDegreeInfo)
        {
            if (inbreedingDegreeInfo == null)
            {
                DefaultValues();
                return;
            }
            IsInfoAvailable = true;
            // Colour strings are copied from the result as given, including null values.
            InbreedingDegreeColorString = inbreedingDegreeInfo.InbreedingDegreeColor;
            HereditaryDefectColorString = inbreedingDegreeInfo.HereditaryDefectColor;
        }

        public virtual void SetInitialInfo()
        {
            IsInfoAvailable = true;
            InbreedingDegreeColorString = DefaultColorString;
            HereditaryDefectColorString = DefaultColorString;
        }

        protected virtual bool IsDefaulted()
        {
            return !IsInfoAvailable
                   && InbreedingDegreeColorString == DefaultColorString
                   && HereditaryDefectColorString == DefaultColorString;
        }

        private void SetDefault()
        {
            DefaultValues();
        }
    }
}
