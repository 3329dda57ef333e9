using System;
using Xamarin.Forms;

namespace IxnoVan.CustomControls
{
    /// <summary>
    /// A web view whose page can hand a text back to the app: the platform's renderer calls
    /// InvokeAction with what the page's script sends, and the action registered by the page
    /// that hosts the view receives it.
    /// </summary>
    public class HybridWebView : WebView
    {
        private Action<string> _action;

        public void RegisterAction(Action<string> callback)
        {
            _action = callback;
        }

        public void Cleanup()
        {
            _action = null;
        }

        public void InvokeAction(string data)
        {
            _action?.Invoke(data);
        }
    }
}
