namespace IxnoVan
{
    /// <summary>How long a toast stays, in the seconds that <c>IDialog.ShowToast(string, int)</c> takes.</summary>
    public static class ToastDuration
    {
        public const int Medium = 3;
        public const int Long = 5;
    }
}
