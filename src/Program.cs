/*
 * Starts the main form with one session, read from <code>.json in the current folder if that file
 * exists, else created fresh with default settings.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class Program
    {
        public static AppSession LoadSession(string code) => File.Exists(code + ".json")
            ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(code + ".json"))
            : new AppSession(code, code, new AppSettings());

        /// <summary>
        /// The first argument names the session; without one, session.json is used.
        /// </summary>
        [STAThread]
        private static void Main(string[] args) => Application.Run(new FrmFindjobCoKr(LoadSession(args.Length > 0 ? args[0] : "session")));
    }
}
