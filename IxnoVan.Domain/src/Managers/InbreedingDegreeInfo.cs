/*
 * Value object holding the two colour strings of a mating-quality result, built by
 * RequestInbreedingDegreeInfoManager.
 */
using IxnoVan.Domain.ValueObjects;

namespace IxnoVan.Domain.Managers
{
    public class InbreedingDegreeInfo : ValueObjectBase<InbreedingDegreeInfo>
    {
        private string _inbreedingDegreeColor;

        public virtual string InbreedingDegreeColor
        {
            // The getter also falls back to empty, so even a colour that was never assigned does
            // not read as null.
            get => _inbreedingDegreeColor ?? string.Empty;
            set => _inbreedingDegreeColor = value ?? string.Empty;
        }

        private string _hereditaryDefectColor;

        public virtual string HereditaryDefectColor
        {
            get => _hereditaryDefectColor ?? string.Empty;
            set => _hereditaryDefectColor = value ?? string.Empty;
        }
    }
}
