/*
 * Builds a new ResourceDictionary on each call and fills it with the resources of a freshly
 * created DataTemplates instance.
 */
using Xamarin.Forms;
using Taldara.Components.XamarinForms.VisualDesign;

namespace VALMELIN.DataTemplates.Android
{
    public class DataTemplateManager : IDataTemplateManager
    {
        public ResourceDictionary GetDataTemplates()
        {
            ResourceDictionary dictionary = new ResourceDictionary();
            var dataTemplates = new DataTemplates();
            // Adds the template resources as a merged dictionary rather than copying individual
            // entries.
            dictionary.Add(dataTemplates.Resources);

            return dictionary;
        }
    }
}
