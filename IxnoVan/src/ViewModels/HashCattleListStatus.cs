namespace IxnoVan.ViewModels
{
    public class HashCattleListStatus : IHashCattleListStatus
    {
        /// <summary>
        /// Instances are built only through CreateInstance.
        /// </summary>
        private HashCattleListStatus(bool initialized, string agateNumber, int? valmelinNumber)
        {
            Initialized = initialized;
            AgateNumber = agateNumber;
            ValmelinNumber = valmelinNumber;
        }

        public static HashCattleListStatus CreateInstance(bool initialized, string agateNumber, int? valmelinNumber)
            => new HashCattleListStatus(initialized, agateNumber, valmelinNumber);

        public virtual bool Initialized { get; }
        public virtual string AgateNumber { get; }
        public virtual int? ValmelinNumber { get; }

        /// <summary>
        /// A missing VALMELIN number never matches, even when the stored one is also null, so the list
        /// counts as loaded only for a known holding.
        /// </summary>
        public bool IsInitialized(string agateNumber, int? valmelinNumber)
            => Initialized && AgateNumber == agateNumber && valmelinNumber.HasValue && ValmelinNumber == valmelinNumber;
    }
}
