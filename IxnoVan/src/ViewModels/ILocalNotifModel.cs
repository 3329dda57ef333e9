/*
 * A notification's date, held as text, and its body.
 */
namespace IxnoVan.ViewModels
{
    public interface ILocalNotifModel
    {        
        string NotifyDate { get; }
        string Body { get; }
    }
}
