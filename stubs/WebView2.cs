// Stand-in for the WebView2 control (Microsoft.Web.WebView2), whose Edge runtime does not exist here.
// It renders nothing and runs no script: Navigate loads the document with WebClient, and
// ExecuteScriptAsync answers with that document's HTML as a JSON string.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace Microsoft.Web.WebView2.WinForms
{
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Ignores environment and creates CoreWebView2 at once, where the real control starts a
        /// browser process asynchronously.
        /// </summary>
        public Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            CoreWebView2 = new CoreWebView2();
            return Task.CompletedTask;
        }
    }
}

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2WebResourceContext { All }

    public class CoreWebView2NavigationCompletedEventArgs : EventArgs
    {
        public bool IsSuccess { get; internal set; }
    }

    public class CoreWebView2WebResourceRequestedEventArgs : EventArgs
    {
        public CoreWebView2WebResourceResponse Response { get; set; }
    }

    public class CoreWebView2WebResourceResponse { }

    public class CoreWebView2Environment
    {
        public CoreWebView2WebResourceResponse CreateWebResourceResponse(Stream content, int statusCode, string reasonPhrase, string headers) => new CoreWebView2WebResourceResponse();
    }

    public class CoreWebView2
    {
        private readonly List<Regex> filters = new List<Regex>();
        private string html = "";

        public CoreWebView2Environment Environment { get; } = new CoreWebView2Environment();

        public event EventHandler<CoreWebView2NavigationCompletedEventArgs> NavigationCompleted;
        public event EventHandler<CoreWebView2WebResourceRequestedEventArgs> WebResourceRequested;

        public void AddWebResourceRequestedFilter(string uri, CoreWebView2WebResourceContext resourceContext) =>
            filters.Add(new Regex("^" + Regex.Escape(uri).Replace(@"\*", ".*") + "$"));

        public async void Navigate(string uri)
        {
            var request = new CoreWebView2WebResourceRequestedEventArgs();
            if (filters.Any(f => f.IsMatch(uri)))
                WebResourceRequested?.Invoke(this, request);
            bool success = request.Response == null;
            if (success)
            {
                try { html = await new WebClient { Encoding = Encoding.UTF8 }.DownloadStringTaskAsync(uri); }
                catch (WebException) { success = false; }
            }
            NavigationCompleted?.Invoke(this, new CoreWebView2NavigationCompletedEventArgs { IsSuccess = success });
        }

        /// <summary>
        /// Runs no script: always answers with the last downloaded HTML as a JSON string, where the
        /// real control returns the script's own result as JSON.
        /// </summary>
        public Task<string> ExecuteScriptAsync(string javaScript) => Task.FromResult(JsonConvert.ToString(html));
    }
}
