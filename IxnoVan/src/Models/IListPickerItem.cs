using System;

namespace IxnoVan.Models
{
    /// <summary>
    /// An item of a list picker; Updated is raised when its text or selection changes.
    /// </summary>
    public interface IListPickerItem
    {
        event EventHandler Updated;
        string MainText { get; set; }
        string DetailText { get; set; }
        bool IsSelected { get; set; }
        bool IsUpdated { get; set; }
        int IndexValue { get; set; }
    }
}
