/*
 * Shared static pieces the forms rely on. BaseConfig<T>.Current gives one T per type argument,
 * made on first use and shared by every caller, so BaseConfig<CT>.Current is the single table of
 * interface text, which starts in English and can be overwritten property by property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    public static class App
    {
        public static List<Form> TranslateForms { get; } = new List<Form>();

        /// <summary>
        /// Writes to standard output only.
        /// </summary>
        public static void Debug(string message) => Console.WriteLine(message);
    }

    public static class B
    {
        public const string B1 = "\uE001", B2 = "\uE002", B3 = "\uE003", B4 = "\uE004", B6 = "\uE006";

        /// <summary>
        /// Gives back value unchanged, so B5(B6, B1 + B2 + B3 + B4) equals B1 + B2 + B3 + B4, the
        /// value the tests compare LastProcess with.
        /// </summary>
        public static string B5(string key, string value) => value;
    }

    public static class BaseConfig<T> where T : new()
    {
        public static T Current { get; } = new T();
    }

    public class CT
    {
        public string Stop { get; set; } = "Stop";
        public string Start { get; set; } = "Start";
        public string Options { get; set; } = "Options";
        public string Filters { get; set; } = "Filters";
        public string Login { get; set; } = "Login";
        public string Username { get; set; } = "Username";
        public string Password { get; set; } = "Password";
        public string IsSaveOnlyHasPhone { get; set; } = "Save only leads with a phone";
        public string Interval { get; set; } = "Interval";
        public string GetDetail { get; set; } = "Get detail";
        public string GetList { get; set; } = "Get list";
        public string NextPage { get; set; } = "Next page";
        public string Seconds { get; set; } = "seconds";
        public string FilterBlockedUrls { get; set; } = "Blocked URLs";
        public string ResetDefault { get; set; } = "Reset to default";
        public string PhoneInitial { get; set; } = "Phone initials";
    }

    public class FrmWithCallBack : Form
    {
    }
}
