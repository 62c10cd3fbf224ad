/*
 * Extension helpers: RSA text encryption tied to one named key container, a Split that takes a
 * whole string as separator, and URL blocking for the browser control.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace Obsalin
{
    public static class Extensions
    {
        /// <summary>
        /// Each call opens the persisted Obsalin key container, whose key pair is made once and
        /// then reused, so text encrypted in one run decrypts in a later one.
        /// </summary>
        private static RSACryptoServiceProvider Rsa() => new RSACryptoServiceProvider(new CspParameters { KeyContainerName = "Obsalin" });

        public static string EncryptRSA(this string text, string key) => Convert.ToBase64String(Rsa().Encrypt(Encoding.UTF8.GetBytes(text), false));

        public static string DecryptRSA(this string text, string key) => Encoding.UTF8.GetString(Rsa().Decrypt(Convert.FromBase64String(text), false));

        public static string[] Split(this string s, string separator, StringSplitOptions options) => s.Split(new[] { separator }, options);

        public static void InitFilterUrl(this WebView2 browser, string[] filterUrls, CoreWebView2WebResourceContext context)
        {
            foreach (var url in filterUrls)
                browser.CoreWebView2.AddWebResourceRequestedFilter(url, context);
            // Each matching request gets an empty 403 response. CoreWebView2 must already exist
            // when this is called.
            browser.CoreWebView2.WebResourceRequested += (s, e) => e.Response = browser.CoreWebView2.Environment.CreateWebResourceResponse(null, 403, "Blocked", "");
        }
    }
}
