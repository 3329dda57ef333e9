/*
 * Helpers for the hybrid web view. JavascriptWebViewClient runs a fixed script in the page each
 * time a page finishes loading. JsBridge is exposed to the page's JavaScript, and its invokeAction
 * passes a string from the page to the HybridWebView element of its renderer.
 */
using Android.Content;
using Android.Webkit;
using Xamarin.Forms.Platform.Android;
using Xamarin.Forms;
using IxnoVan.CustomControls;
using IxnoVan.Droid;
using IxnoVan.Droid.CustomRenderer;
using Java.Interop;
using System;
using WebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(HybridWebView), typeof(HybridWebViewRenderer))]
namespace IxnoVan.Droid.CustomRenderer
{
    public class JavascriptWebViewClient : WebViewClient
    {
        readonly string _javascript;

        public JavascriptWebViewClient(string javascript)
        {
            _javascript = javascript;
        }

        public override void OnPageFinished(WebView view, string url)
        {
            base.OnPageFinished(view, url);
            // The null callback means any result the script returns is discarded.
            view.EvaluateJavascript(_javascript, null);
        }
    }

    public class JsBridge : Java.Lang.Object
    {
        /// <summary>
        /// Held weakly so that the Java-side bridge object, which the WebView keeps, does not keep
        /// the renderer alive.
        /// </summary>
        readonly WeakReference<HybridWebViewRenderer> HybridWebViewMainRenderer;

        public JsBridge(HybridWebViewRenderer hybridRenderer)
        {
            HybridWebViewMainRenderer = new WeakReference<HybridWebViewRenderer>(hybridRenderer);
        }

        /// <summary>
        /// Both attributes are needed for the page's JavaScript to see and call this method under
        /// the name invokeAction.
        /// </summary>
        [JavascriptInterface]
        [Export("invokeAction")]
        public void InvokeAction(string data)
        {
            HybridWebViewRenderer hybridRenderer;

            // If the renderer has already been collected, the call from JavaScript is dropped
            // without an error.
            if (HybridWebViewMainRenderer != null && HybridWebViewMainRenderer.TryGetTarget(out hybridRenderer))
            {
                ((HybridWebView)hybridRenderer.Element).InvokeAction(data);
            }
        }
    }
}
