/*
 * View model for an internet connectivity toast. It exposes a title and a message with change
 * notification and fills them from the first InternetToastInfo passed to InitializeAsync.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components;
using Taldara.Components.XamarinForms.ViewModel;

namespace IxnoVan.Navigation
{
    public class InternetToastInfoViewModel
        : ViewModelBase, IInitializableAsync<InternetToastInfo>
    {
        #region member
        
        private string _title;
        private string _message;
        
        #endregion
  
        #region constructor
        
        public InternetToastInfoViewModel()
        {
            // no DI
        }
        
        #endregion

        #region public methods
        public virtual string Title
        {
            get => _title;
            set
            {
                // Returns early on an equal value, so assigning the same text raises no
                // PropertyChanged event.
                if (_title == value)
                    return;
                _title = value;
                RaisePropertyChanged(nameof(Title));
            }
        }
        public virtual string Message
        {
            get => _message;
            set
            {
                if (_message == value)
                    return;
                _message = value;
                RaisePropertyChanged(nameof(Message));
            }
        }
        
        public virtual async Task InitializeAsync(params InternetToastInfo[] param)
        {
            // Returns without change when the array or its first element is null; an empty array
            // is not covered, because indexing element zero throws IndexOutOfRangeException.
            if (param?[0] == null)
                return;
            InternetToastInfo info = param[0];
            // Writes the backing fields directly, bypassing the setters, so no per-property event
            // fires; the single call below is what tells bindings about the new values.
            _message = info.Message;
            _title = info.Title;
            
            RaiseAllPropertyChanged();
            // Awaits an already completed task, so the method finishes synchronously.
            await Task.FromResult(false);
        }
        #endregion
    }
}
