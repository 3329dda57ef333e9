/*
 * Derives a lowercase prefix from the leading letters of a string and hands it back, falling back
 * to "prod" when none was derived. The prefix is per-instance state: SetPrefixFromAgateNumber
 * writes it and GetPrefix reads it, so the result depends on the last set call.
 */
using System.Collections.Generic;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
  public class ValmelinAnimalTracingIntegrationHelper : IValmelinAnimalTracingIntegrationHelper
  {
    #region Fields

    private string _prefix;

    #endregion Fields

    #region Methods

    /// <summary>
    /// Keeps letters only up to the first non-letter. For example, "Test2x" gives "test", while
    /// "2test" gives an empty prefix, which GetPrefix then turns into the default.
    /// </summary>
    public virtual void SetPrefixFromAgateNumber(string agateNumber)
    {
      var characters = agateNumber.ToLower().ToCharArray();
      var prefix = new List<char>();
      foreach (var c in characters)
      {
        if (!char.IsLetter(c))
          break;

        prefix.Add(c);
      }

      _prefix = new string(prefix.ToArray());
    }

    /// <summary>
    /// This also covers the case where SetPrefixFromAgateNumber was never called.
    /// </summary>
    public virtual string GetPrefix()
    {
      if (string.IsNullOrEmpty(_prefix) || string.IsNullOrWhiteSpace(_prefix))
      {
        // default is the 'prod' prefix
        return "prod";
      }

      return _prefix;
    }
    #endregion Methods
  }
}
