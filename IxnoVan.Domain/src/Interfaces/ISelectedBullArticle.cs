/*
 * Settable string details of a primary and a secondary bull article (name, race code, eartag
 * number and article name), added to their article ids.
 */
namespace IxnoVan.Domain.Interfaces
{
    public interface ISelectedBullArticle : ISelectedBullArticleId
    {
        string BullName { get; set; }

        string BullRaceCode { get; set; }

        string BullEartagNumber { get; set; }

        string BullArticleName { get; set; }

        string SecondaryBullEartagNumber { get; set; }

        string SecondaryBullName { get; set; }

        string SecondaryBullRaceCode { get; set; }

        string SecondaryBullArticleName { get; set; }
    }
}
