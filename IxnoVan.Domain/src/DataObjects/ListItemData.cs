using Taldara.Components.Database;
namespace IxnoVan.Domain.DataObjects
{
    /// <summary>
    /// Represents the data content for an item of a IxnoVan.Components.ListView.ListView control.
    /// It matches to an ItemSelection of type ListItemData.
    /// </summary>
    public class ListItemData
    {
        /// <summary>
        /// gets or sets the value of an list item.
        /// </summary>
        public virtual int Value
        {
            get;
            set;
        }

        /// <summary>
        /// gets or sets the display text of a list item.
        /// </summary>
        public virtual string LocalizedName
        {
            get;
            set;
        }
    }
}
