/*
 * Holds the current connection settings. Each Configure call replaces Config with a new object,
 * and the two-argument overload stores an empty label base token.
 */
namespace IxnoVan.LabelBaseService.Application
{
    using Settings;

    public class LabelBaseServiceSettings : Interfaces.ILabelBaseServiceSettings
    {
        public virtual void Configure(string url, string openAuthToken)
        {
            this.Config = new LabelBaseServiceConfig(url, openAuthToken, string.Empty);
        }

        public virtual void Configure(string url, string openAuthToken, string labelBaseToken)
        {
            this.Config = new LabelBaseServiceConfig(url, openAuthToken, labelBaseToken);
        }

        public virtual LabelBaseServiceConfig Config { get; set; }
    }
}
