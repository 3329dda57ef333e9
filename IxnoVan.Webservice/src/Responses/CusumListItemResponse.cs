namespace IxnoVan.Webservice.Responses
{
    /// <summary>
    /// Represents a point of the CUSUM growth curve, that is stored in <see cref="HerdFertilityResponse"/>.
    /// </summary>
    public class CusumListItemResponse
    {
        /// <summary>
        /// Represents the x value, which specifies the offset of the point from a reference date in days.
        /// </summary>
        public float DayOffset { get; set; }

        /// <summary>
        /// Represents the actual CUSUM value - the y value.
        /// </summary>
        public float Value { get; set; }
    }
}
