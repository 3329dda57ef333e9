/*
 * Settings holder that exposes a mutable config; the two Configure overloads differ only by the
 * label base token.
 */
using IxnoVan.LabelBaseService.Settings;

namespace IxnoVan.LabelBaseService.Interfaces
{
  public interface ILabelBaseServiceSettings
  {
    LabelBaseServiceConfig Config { get; set; }

    void Configure(string url, string openAuthToken);
    void Configure(string url, string openAuthToken, string labelBaseToken);
  }
}
