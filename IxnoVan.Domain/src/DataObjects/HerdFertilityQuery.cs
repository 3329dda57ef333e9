using System.Collections.Generic;
using System.Linq;

namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// One point of a cumulative-sum curve; Value may be null where no figure exists.
    /// </summary>
    public class Cusum
    {
        public virtual float DayOffset { get; set; }
        public virtual float? Value { get; set; }
    }

    /// <summary>
    /// Herd fertility curve with a fitted line given by Intercept and Slope.
    /// </summary>
    public class HerdFertilityQuery
    {
        public virtual IEnumerable<Cusum> Cusums { get; set; }
        public virtual float Intercept { get; set; }
        public virtual float Slope { get; set; }
        public virtual bool HasData => (Cusums?.Any()).GetValueOrDefault();
        public virtual bool HasNoData => !HasData;
        /// <summary>
        /// Null or empty Cusums gives 0. All-null values also give 0.
        /// </summary>
        public virtual float MaxCusumValue => Cusums?.Max(c => c.Value).GetValueOrDefault() ?? 0f;
        public virtual float MinCusumValue => Cusums?.Min(c => c.Value).GetValueOrDefault() ?? 0f;
        /// <summary>
        /// Fallback axis bounds when Cusums is null or empty: -367 for the maximum and -56 for the minimum,
        /// so the fallback maximum lies below the fallback minimum.
        /// </summary>
        public virtual float MaxDayOffset => Cusums?.Max(c => (float?)c.DayOffset) ?? -367f;
        public virtual float MinDayOffset => Cusums?.Min(c => (float?)c.DayOffset) ?? -56f;
    }
}
