namespace IxnoVan.Views
{
    // The pages that IxnoVanModule registers by interface as well as by name, so that a view
    // model can have the page handed in (as SytanexInseminatorOrderingViewModel does with
    // IRecordingInfoPage). They carry no members of their own.

    public interface IAnimalOverviewModalPage
    {
    }

    public interface ICattleDetailModalPage
    {
    }

    public interface IRecordingInfoPage
    {
    }

    public interface ISearchBullArticle
    {
    }

    public interface ITreatmentFromFavoritesPage
    {
    }

    public interface IUserProfilePage
    {
    }
}
