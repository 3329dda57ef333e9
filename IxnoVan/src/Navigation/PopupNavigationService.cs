/*
 * Closes the topmost popup on the Rg.Plugins.Popup stack, if one is open.
 */
using System.Linq;
using System.Threading.Tasks;

using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;

namespace IxnoVan.Navigation
{
    public class PopupNavigationService : IPopupNavigationService
    {
        #region constructor
        public PopupNavigationService()
        {
       
        }
        #endregion 

        #region public methods
        public virtual Task PopupAsync()
        {
            return Task.Run(async () =>
                    {
                        // The stack is checked first, so calling this with no popup open does
                        // nothing; the work runs through Task.Run on a thread-pool thread.
                        if (PopupNavigation.Instance.PopupStack.Any())
                            await PopupNavigation.Instance.PopAsync();
                    }
            );
        }
        #endregion
    }
}
